namespace AppFrame
{
    public class HKCComposrDef: HKCAlgorithm
    {
        /// <summary>
        /// Abbrev is the short identifier; ToString supplies the display name.
        /// </summary>
        public override string Abbrev => "CDefComposr";

        public override string ToString() { return "Default Image Composition"; }

        /// <summary>The IO options the composition follows: Add_Quiet_Zone, Scale and New_Size.</summary>
        public HKCAppIOProp Options { get; set; }

        /// <summary>
        /// Composes the code cells of the "Result" item in place: the quiet zone of QZSize cells
        /// when Add_Quiet_Zone, then scaled (nearest) by Scale when it is 1 or more, else to New_Size.
        /// </summary>
        public override unsafe bool Execute(HKCAppItem item)
        {
            HKCMediaItem result = (item != null) ? item.Find("Result") : null;
            if (result == null || result.Media == null || Options == null)
            {
                return false;
            }
            cv.Mat* frame = Module1.GetMediaFrame(result.Media);
            cv.Mat* composed = (cv.Mat*)Module1.calloc(1u, 56u);
            Module1.ComposeResult(frame, item, Options, composed);
            Module1.ReleaseMat(frame);
            Module1.ConstructMat(frame, composed);
            Module1.ReleaseMat(composed);
            Module1.free(composed);
            return true;
        }
    }
}
