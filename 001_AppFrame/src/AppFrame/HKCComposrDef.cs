namespace AppFrame
{
    public class HKCComposrDef: HKCAlgorithm
    {
        /// <summary>
        /// Abbrev is the short identifier; ToString supplies the display name.
        /// </summary>
        public override string Abbrev => "CDefComposr";

        public override string ToString() { return "Default Image Composition"; }

        /// <summary>
        /// The composition of the halftone QR code (quiet zone, Scale or New_Size) needs the result
        /// layout of the "Generate result!" run, which is not written yet.
        /// </summary>
        public override bool Execute(HKCAppItem item)
        {
            throw new System.NotImplementedException("HKCComposrDef.Execute");
        }
    }
}
