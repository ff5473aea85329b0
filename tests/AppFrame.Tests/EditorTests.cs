/*
 * Exercises the picture editor end to end. A generated two-colour PNG is read into an HKCAppItem
 * through IoManagerDefault, and the tests then inspect the raw media object by byte offsets. They
 * also read pixels back from the OpenGL panel and drive the FormEdit handlers directly through
 * DialogTests.Invoke and StartTests.Field. The third test follows Form1's dialog chain: a file
 * dropped on the input dialog, then text in the QR dialog and its Next handler, after which the
 * editor must be visible and its buttons lead back along the chain.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AppFrame;
using TelriTix;
using Xunit;

namespace AppFrame.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Direct OpenGL entry points let the test read the panel's rendered pixels back; they only
        /// act on the panel once its context has been made current.
        /// </summary>
        [DllImport("libGL.so.1")] static extern void glReadBuffer(uint mode);
        [DllImport("libGL.so.1")] static extern unsafe void glReadPixels(int x, int y, int w, int h, uint format, uint type, byte* pixels);

        /// <summary>A 40 x 30 PNG: red on the left half, blue on the right.</summary>
        internal static string MakePicture()
        {
            // The Guid in "N" form gives each call a distinct file name, so several tests can
            // write pictures without colliding.
            string path = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                // Columns 0 to 19 are red and 20 to 39 blue, so every row has its colour boundary
                // between columns 19 and 20.
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                        bitmap.SetPixel(x, y, x < 20 ? Color.Red : Color.Blue);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public unsafe void IoManager_ReadsAPictureIntoTheSelectedItem_AndRefusesAnUnknownExtension()
        {
            // The panel is passed to Read along with the item, and the usings dispose panel,
            // manager and item in that order.
            using (HKCAppItem item = new HKCAppItem())
            using (IoManagerDefault io = new IoManagerDefault())
            using (DalviRia.DalviRiaControl panel = new DalviRia.DalviRiaControl())
            {
                // The extension alone decides the refusal: the .xyz path is never written, yet
                // Read must return false.
                Assert.False(io.Read("/tmp/picture.xyz", item, panel));
                Assert.True(io.Read(MakePicture(), item, panel));
                // A second read replaces the item and releases the first one's media.
                HKCMediaItem first = item.Item;
                // Each MakePicture call writes a new file, so this second read loads a distinct
                // picture rather than the first path again.
                Assert.True(io.Read(MakePicture(), item, panel));
                Assert.True(first.Media == null);
                Assert.Equal(AppGlobal.g_SrcLabel, item.Item.Label);
                // From here the media object is read by byte offsets: a type field at 4 and, from
                // offset 28, a Mat header whose fields at 8 and 12 hold the 30 rows and 40
                // columns, at 16 the pixel pointer and at 48 the row step.
                byte* media = (byte*)item.Item.Media;
                Assert.Equal((int)HKCAppItem.TYPE.NULL, *(int*)(media + 4));
                Assert.Equal(30, *(int*)(media + 28 + 8));
                Assert.Equal(40, *(int*)(media + 28 + 12));
                byte* pixels = (byte*)*(int*)(media + 28 + 16);
                int step = *(int*)(media + 28 + 48);
                // Row 5, column 1 starts at byte 5 * step + 3 with three bytes a pixel; red reads
                // back as 0, 0, 255, so the bytes are stored blue first. Column 30 starts at byte
                // 90, and blue reads 255, 0, 0.
                Assert.Equal(new byte[] { 0, 0, 255 }, new[] { pixels[5 * step + 3], pixels[5 * step + 4], pixels[5 * step + 5] });
                Assert.Equal(new byte[] { 255, 0, 0 }, new[] { pixels[5 * step + 90], pixels[5 * step + 91], pixels[5 * step + 92] });
            }
        }

        [Fact]
        public void Editor_KeepsAManagerSetBeforeItsFirstShow_AndARightClickWithNoItemOpensNoFilterDialog()
        {
            using (IoManagerDefault io = new IoManagerDefault())
            using (FormEdit edit = new FormEdit())
            {
                // The manager is assigned while the form has never been shown, so the check after
                // Show proves that the first show does not replace it.
                edit.IOManager = io;
                edit.Show();
                Assert.Same(io, StartTests.Field<HKCAppIOMgr>(edit, "mp_AppIOMgr"));
                // A right click on the contrast toggle is the gesture that opens the filter
                // dialog; with no item loaded the dialog must stay hidden.
                DialogTests.Invoke(edit, "FilterCmd_MouseDown", StartTests.Field<CheckBox>(edit, "CntrstBtn"), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.False(StartTests.Field<FormFilter>(edit, "mp_DlgFiltr").Visible);
            }
        }

        [Fact]
        public unsafe void Editor_ShowsThePicture_AndItsButtonsGoBackToTheQrAndInputDialogs()
        {
            using (Form1 main = new Form1())
            {
                main.Show();
                DialogTests.DropFile(main.DialogInput, MakePicture());
                FormQRC qrc = main.DialogQRC;
                StartTests.Field<TextBox>(qrc, "DataStrText").Text = "editor";
                DialogTests.Invoke(qrc, "QRCNextBtn_Click", qrc, EventArgs.Empty);
                FormEdit edit = main.DialogEdit;
                Assert.True(edit.Visible);

                DalviRia.DalviRiaControl panel = StartTests.Field<DalviRia.DalviRiaControl>(edit, "GLPanel");
                // Refresh forces a paint so the frame holds the picture before it is read back,
                // and Make_Current binds the panel's GL context for the calls below.
                panel.Refresh();
                Assert.True(panel.Make_Current());
                byte* rgb = stackalloc byte[6];
                // 0x0405, 0x1907 and 0x1401 are GL_BACK, GL_RGB and GL_UNSIGNED_BYTE. Each
                // one-pixel read fills three bytes, so the second read lands at rgb + 3; sampling
                // 10 pixels either side of the centre expects red on the left and blue on the
                // right.
                glReadBuffer(0x0405);
                glReadPixels(panel.Width / 2 - 10, panel.Height / 2, 1, 1, 0x1907, 0x1401, rgb);
                glReadPixels(panel.Width / 2 + 10, panel.Height / 2, 1, 1, 0x1907, 0x1401, rgb + 3);
                Assert.Equal(new byte[] { 255, 0, 0, 0, 0, 255 }, new[] { rgb[0], rgb[1], rgb[2], rgb[3], rgb[4], rgb[5] });

                // Middle-drag moves the camera, the wheel zooms.
                double centre = StartTests.Field<double>(panel, "m_CenterX");
                double zoom = panel.Camera_Property.Zoom;
                // A 20-pixel middle drag to the right must move the camera centre to a smaller X.
                DialogTests.Invoke(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 100, 100, 0));
                DialogTests.Invoke(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Middle, 0, 120, 100, 0));
                DialogTests.Invoke(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Middle, 1, 120, 100, 0));
                Assert.True(StartTests.Field<double>(panel, "m_CenterX") < centre);
                // A wheel delta of 120 is one notch forward, which must raise the zoom.
                DialogTests.Invoke(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 120, 100, 120));
                Assert.True(panel.Camera_Property.Zoom > zoom);
                // Releasing another letter leaves a key-bound trigger down.
                panel.Trackball_Property.Move_Trigger.Keyboard = Keys.G;
                DialogTests.Invoke(panel, "OnKeyDown", new KeyEventArgs(Keys.G));
                DialogTests.Invoke(panel, "OnKeyUp", new KeyEventArgs(Keys.A));
                Assert.True(panel.Trackball_Property.Move_Trigger.Key_Down);

                // Checking the export toggle reveals the tools group; F11 on the panel then opens
                // the parameter grid, which is found among the open forms by its title and type.
                StartTests.Field<CheckBox>(edit, "ExprtBtn").Checked = true;
                Assert.True(StartTests.Field<GroupBox>(edit, "GCTools").Visible);
                DialogTests.Invoke(edit, "GLPanel_KeyDown", panel, new KeyEventArgs(Keys.F11));
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Application Parameters" && f is FormGrid);

                // QRCBtn hides the editor and shows the QR dialog. Running Next again returns to
                // the editor, so that Restart can then be checked to reopen the input dialog.
                DialogTests.Invoke(edit, "QRCBtn_Click", edit, EventArgs.Empty);
                Assert.False(edit.Visible);
                Assert.True(qrc.Visible);
                DialogTests.Invoke(qrc, "QRCNextBtn_Click", qrc, EventArgs.Empty);
                DialogTests.Invoke(edit, "RestartBtn_Click", edit, EventArgs.Empty);
                Assert.True(main.DialogInput.Visible);

                // A user's close hides each dialog; an application exit is not cancelled.
                foreach (Form dialog in new Form[] { main.DialogInput, qrc, edit })
                {
                    dialog.Show();
                    dialog.Close();
                    Assert.False(dialog.Visible);
                    // Close above raised a user close, which has to end as a hide. This event is
                    // built by hand with ApplicationExitCall and passed to the form's own
                    // FormClosing handler, which must leave Cancel false.
                    FormClosingEventArgs exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                    DialogTests.Invoke(dialog, dialog.GetType().Name + "_FormClosing", dialog, exit);
                    Assert.False(exit.Cancel);
                }
                main.Close();
            }
        }
    }
}
