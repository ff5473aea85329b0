/*
 * Checks the editor's image filters by reading back the displayed source Mat after each change.
 * OpenEditor and ShowEditor bring a Form1 from the input dialog through the QR dialog to the
 * editor, and ResultTests reuses them. Shown samples one byte of row 10, and Click sets a filter
 * toggle and then runs the editor's FilterCmd_Executed handler as that toggle's event would.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppFrame;
using Xunit;

namespace AppFrame.Tests
{
    public class FilterTests
    {
        /// <summary>Opens the editor on a 40 x 20 grey picture: 100 on the left half, 150 on the right.</summary>
        internal static Form1 OpenEditor(string picture, string text)
        {
            Form1 main = new Form1();
            ShowEditor(main, picture, text);
            return main;
        }

        /// <summary>
        /// The order matters: the picture is dropped and the text set before Next runs, because
        /// Next is the step after which the editor shows them.
        /// </summary>
        internal static void ShowEditor(Form1 main, string picture, string text)
        {
            main.Show();
            DialogTests.DropFile(main.DialogInput, picture);
            StartTests.Field<TextBox>(main.DialogQRC, "DataStrText").Text = text;
            DialogTests.Invoke(main.DialogQRC, "QRCNextBtn_Click", main.DialogQRC, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the first byte of the pixel at column x on row 10 of the item labelled g_SrcLabel,
        /// going through the Mat header at offset 28; for x = 5 that is byte 10 * step + 15 of the
        /// pixel data.
        /// </summary>
        private static unsafe byte Shown(HKCAppItem item, int x)
        {
            byte* frame = (byte*)item.Find(AppGlobal.g_SrcLabel).Media + 28;
            return ((byte*)*(int*)(frame + 16))[10 * *(int*)(frame + 48) + x * 3];
        }

        private static void Click(FormEdit edit, string button, bool check)
        {
            CheckBox box = StartTests.Field<CheckBox>(edit, button);
            box.Checked = check;
            // The same handler serves both CntrstBtn and USMBtn here, and the toggle is passed as
            // the sender.
            DialogTests.Invoke(edit, "FilterCmd_Executed", box, EventArgs.Empty);
        }

        [Fact]
        public void FlowAbstraction_TakesTheColourMapAfterNaPasses_AndEachFilterWindow()
        {
            using (Form1 main = OpenEditor(ResultTests.NoisyPicture(), "flow"))
            {
                flowabs.CFlowAbsProp flow = main.AppItem.Param.Filter.FlowAbs;
                flow.Enabled = true;
                // view reruns the filter action and returns row 10's 40 values; changes takes a
                // snapshot, applies the edit and requires the row to differ from the snapshot.
                Func<byte[]> view = () => { DialogTests.Invoke(main.DialogEdit, "Filter_Action", ""); return Enumerable.Range(0, 40).Select(x => Shown(main.AppItem, x)).ToArray(); };
                Action<Action> changes = change => { byte[] before = view(); change(); Assert.NotEqual(before, view()); };
                // Na and Ne are set before the first snapshot, so each later change is measured
                // from this starting setting.
                flow.Na = 1;
                flow.Ne = 3;
                changes(() => flow.Na = 3);
                changes(() => flow.OBF.nIter = 2);
                changes(() => flow.Filter = flowabs.EFilter2T.SIZE_5x5);
                changes(() => flow.CQ.Filter = flowabs.EFilterT.GAUSSIAN_5x5);
                main.Close();
            }
        }

        [Fact]
        public void ContrastAndUnsharpMask_RefilterTheShownPicture_AndTheFilterDialogRefiltersOnAnEdit()
        {
            // The picture has two flat grey halves, 100 on columns 0 to 19 and 150 on 20 to 39, so
            // any change around columns 19 and 20 comes from how the filters treat the edge.
            string path = Path.Combine(Path.GetTempPath(), "filter-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(40, 20))
            {
                for (int y = 0; y < 20; y++)
                    for (int x = 0; x < 40; x++)
                        bitmap.SetPixel(x, y, x < 20 ? Color.FromArgb(100, 100, 100) : Color.FromArgb(150, 150, 150));
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (Form1 main = OpenEditor(path, "filters"))
            {
                FormEdit edit = main.DialogEdit;
                Assert.Equal(100, Shown(main.AppItem, 5));

                // Contrast stretches the two levels to the full range, 100 to 0 and 150 to 255;
                // unchecking it restores the unfiltered 100.
                Click(edit, "CntrstBtn", true);
                Assert.Equal(0, Shown(main.AppItem, 5));
                Assert.Equal(255, Shown(main.AppItem, 35));
                Click(edit, "CntrstBtn", false);
                Assert.Equal(100, Shown(main.AppItem, 5));

                // With its starting parameters the unsharp mask leaves column 19 at 100; the
                // stronger setting below is what pushes the two sides of the edge apart.
                Click(edit, "USMBtn", true);
                Assert.Equal(100, Shown(main.AppItem, 19));
                CheckBox usm = StartTests.Field<CheckBox>(edit, "USMBtn");
                // The right click opens the filter dialog on the very USM parameter object the
                // item holds, so edits made in the grid act on the item.
                DialogTests.Invoke(edit, "FilterCmd_MouseDown", usm, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                FormFilter filter = StartTests.Field<FormFilter>(edit, "mp_DlgFiltr");
                Assert.Same(main.AppItem.Param.Filter.USM, StartTests.Field<PropertyGrid>(filter, "mp_Grid").SelectedObject);
                filter.Param.USM.Radius = 2.0;
                filter.Param.USM.Amount = 1.0;
                // Raising the grid's value-changed handler with a null event is enough to
                // refilter. The dark side of the edge then drops below 100 and the bright side
                // rises above 150, while column 2, far from the edge, keeps 100.
                DialogTests.Invoke(filter, "Grid_PropertyValueChanged", filter, null);
                Assert.True(Shown(main.AppItem, 19) < 100);
                Assert.True(Shown(main.AppItem, 20) > 150);
                Assert.Equal(100, Shown(main.AppItem, 2));
                main.Close();
            }
        }
    }
}
