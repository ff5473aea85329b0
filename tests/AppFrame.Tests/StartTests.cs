/*
 * Checks the application's start-up state. Showing the main form should display the input dialog
 * with an image on its open-file button, and should create the app item and IO manager. A new item
 * and a default IO manager should expose the expected default parameters. Field reads private
 * fields by reflection, and the tool tests use it too.
 */
using System.Reflection;
using System.Windows.Forms;
using AppFrame;
using TelriTix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppFrame.Tests
{
    public class StartTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a wrong field name fails here with a
        /// NullReferenceException rather than yielding a default value.
        /// </summary>
        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void Form1_Load_ShowsSelectInputsWithItsButtonImage()
        {
            using (Form1 main = new Form1())
            {
                // The input-dialog checks below only hold once the form has been shown.
                main.Show();
                FormInput input = main.DialogInput;
                Assert.True(input.Visible);
                Assert.Equal("Select Inputs", input.Text);
                Assert.NotNull(Field<Button>(input, "OpenFileBtn").Image);
                Assert.NotNull(main.AppItem);
                Assert.NotNull(main.IOManager);
                main.Close();
            }
        }

        [Fact]
        public void AppItem_FlowAbstractionBlock_ReadsInitAbstractionParamsDefaults()
        {
            using (HKCAppItem item = new HKCAppItem())
            {
                flowabs.CFlowAbsProp flowAbs = item.Param.Filter.FlowAbs;
                Assert.Equal(1, flowAbs.OBF.nIter);
                Assert.Equal(3.0f, flowAbs.OBF.SigmaD);
                Assert.Equal(0.0425f, flowAbs.OBF.SigmaR);
                Assert.Equal(1, flowAbs.FDoG.nIter);
                Assert.Equal(1.6f, flowAbs.FDoG.SigmaR);
                Assert.Equal(0.99f, flowAbs.FDoG.Tau);
                Assert.Equal(2.0f, flowAbs.SST.Sigma);
                Assert.Equal(4, flowAbs.Na);
                Assert.Equal(8, flowAbs.CQ.nBins);
                Assert.Equal(flowabs.EDisplayT.RESULT, flowAbs.Display);
            }
        }

        [Fact]
        public void IoManager_VideoBlock_ReadsItsDefaults()
        {
            using (IoManagerDefault io = new IoManagerDefault())
            {
                // The cast means the default manager's Prop must be a video property block.
                HKCVIOProp video = (HKCVIOProp)io.Prop;
                Assert.Equal(0x47504A4D, video.FOURCC);
                Assert.Equal(30.0, video.FPS);
                Assert.True(video.isColor);
                Assert.Equal(HKEColorT.COLOR, video.Color_Type);
                Assert.Equal(HKETexFltr.Linear, video.Texture.MAG_Filter);
                video.FPS = 25.0;
                // Reading FPS back through the base type checks that the derived setter and the
                // base getter share one value.
                Assert.Equal(25.0, ((HKCAppIOProp)video).FPS);
                video.Size = new System.Drawing.Size(64, 48);
                // Size is read back through TypeDescriptor, the path a property grid takes, rather
                // than through the property directly.
                Assert.Equal(new System.Drawing.Size(64, 48), System.ComponentModel.TypeDescriptor.GetProperties(video)["Size"].GetValue(video));
            }
        }
    }
}
