namespace AppFrame
{
    public class HKCComposrDef: HKCAlgorithm
    {
        /// <summary>
        /// Abbrev is the short identifier; ToString supplies the display name.
        /// </summary>
        public override string Abbrev => "CDefComposr";

        public override string ToString() { return "Default Image Composition"; }
    }
}
