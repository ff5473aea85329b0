/*
 * Unit tests for the library's plain data types, run with no window shown: the ordering, selection
 * and deletion rules of HKCAppItem's item list, the toggling of HKCToolMgrDef's tools, the change
 * events and value limits of several parameter classes, and the Abbrev of each algorithm class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AppFrame;
using Xunit;

namespace AppFrame.Tests
{
    public class LibraryTests
    {
        private static HKCMediaItem Item(string label)
        {
            HKCMediaItem item = new HKCMediaItem();
            item.Label = label;
            return item;
        }

        [Fact]
        public void AppItem_ListOperations_KeepOrderPinsAndSelection()
        {
            using (HKCAppItem app = new HKCAppItem())
            {
                foreach (string label in new[] { "A", "B", "C", "D" })
                    app.Add(Item(label));
                // MoveTo sets an item's Order: -999 and 999 send D to the front and A to the back,
                // while B and C are left with orders 1 and 2.
                app.MoveTo("D", -999);
                app.MoveTo("A", 999);
                Assert.Equal(new[] { "D", "B", "C", "A" }, app.Items.Select(i => i.Label));
                Assert.Equal(new[] { -999, 1, 2, 999 }, app.Items.Select(i => i.Order));
                // Moving C to order 1, the same order B has, places C before B.
                app.MoveTo("C", 1);
                Assert.Equal(new[] { "D", "C", "B", "A" }, app.Items.Select(i => i.Label));

                // Deleting the selected item passes the selection to C, the item that followed it,
                // and deleting a missing label returns false.
                app.Select("D");
                Assert.True(app.Delete("D"));
                Assert.Equal("C", app.Item.Label);
                Assert.False(app.Delete("missing"));
                // DeleteEx given C leaves only C, so the labels it takes are the ones kept, and
                // the selection stays on C.
                app.DeleteEx(new[] { "C" });
                Assert.Equal(new[] { "C" }, app.Items.Select(i => i.Label));
                Assert.Equal("C", app.Item.Label);
            }
        }

        [Fact]
        public void ToolManager_TogglesOneTogglableToolAtATime_AndIgnoresUnknownLabels()
        {
            using (HKCAppItem app = new HKCAppItem())
            using (HKCToolMgrDef tools = new HKCToolMgrDef())
            {
                HKCMPlayer one = new HKCMPlayer("One"), two = new HKCMPlayer("Two");
                one.Prop.Togglable = true;
                two.Prop.Togglable = true;
                tools.Add(one);
                tools.Add(two);
                // With two togglable tools, enabling Two turns One off. A missing label in Toggle
                // or Action changes nothing and must not throw.
                tools.Toggle("One", true, app);
                Assert.True(one.Prop.Enabled);
                tools.Toggle("missing", false, app);
                Assert.True(one.Prop.Enabled);
                tools.Toggle("Two", true, app);
                Assert.False(one.Prop.Enabled);
                Assert.True(two.Prop.Enabled);
                Assert.Same(two, tools.Find("Two"));
                tools.Action("missing", "FWD", app);
            }
        }

        [Fact]
        public void Parameters_RaiseTheirChangeOnce_AndRejectOutOfRangeValues()
        {
            List<string> changes = new List<string>();
            HKCQRCParam qrc = new HKCQRCParam();
            qrc.PropertyChanged += (s, e) => changes.Add(e.Param.ToString());
            // Setting the same Text a second time raises no further event.
            qrc.Text = "a";
            qrc.Text = "a";
            qrc.ECLvl = HKEECL.ECL_L;
            Assert.Equal(new[] { "QRC_TEXT", "QRC_ECLEVEL" }, changes);

            HKCPntrProp painter = new HKCPntrProp();
            painter.PropertyChanged += (s, e) => changes.Add(e.Property.ToString());
            // Only the last event is checked, so the colour change has to be the final one
            // recorded, after the size change.
            painter.Size = 7;
            painter.Color = Color.Blue;
            Assert.Equal("STROKE_COLOR", changes.Last());

            HKCZBarParam zbar = new HKCZBarParam();
            // 200 and 4 are set, and the properties read back 100 and 6 afterwards.
            zbar.LOOPTIMES = 200;
            zbar.SCL_MIN = 4;
            Assert.Equal(100, zbar.LOOPTIMES);
            Assert.Equal(6, zbar.SCL_MIN);
        }

        [Fact]
        public void Algorithms_HaveUniqueAbbreviations()
        {
            HKCAlgorithm[] algorithms = { new QrCodeGenerator(), new PatternDatabaseProcess(), new HKCComposrDef(), new QrCodeDebugger(), new HKCAlgoDebug() };
            // The Abbrev values are compared in the array's order, which also shows that all five
            // are distinct.
            Assert.Equal(new[] { "QRCGen", "PDBProc", "CDefComposr", "HKCQRCDebug", "HKCAlgoDebug" }, algorithms.Select(a => a.Abbrev));
        }
    }
}
