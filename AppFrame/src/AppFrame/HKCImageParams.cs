/*
 * Holds the adjustable settings for a chain of image steps (contrast, unsharp mask, flow-based
 * filtering, feature map, importance map, halftone, QR code generation and a pattern database),
 * laid out for a property grid through category, description, read-only and browsable attributes.
 * Each class exposes a PropertyChanged event carrying an HKEParamArg tag, and setters that raise
 * it fire only when the stored value actually changes, so setting a value to what it already holds
 * is silent. HKCFiltrParam and HKCFetrParam own nested parameter objects and dispose them with
 * themselves. Several setters raise nothing, so a listener only hears about some fields.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Threading;

namespace AppFrame
{
    /// <summary>
    /// Contrast filter switch plus one strength value, both reporting through the FILTER_CONTRAST
    /// tag.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCCtrstParam : IDisposable
    {
        /// <summary>
        /// Browsable(false) keeps the event out of the property grid listing; subscribers receive
        /// this object as sender.
        /// </summary>
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        /// <summary>
        /// Lets a derived class raise the event; with no subscribers it does nothing.
        /// </summary>
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        /// <summary>
        /// Starts disabled with a value of 0.0, so a fresh object reports no change until a
        /// different value is assigned.
        /// </summary>
        public HKCCtrstParam()
        {
            m_Enabled = false;
            m_Val = 0.0;
        }

        /// <summary>
        /// Holds no resources of its own; this is the override point for derived classes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members

        /// <summary>
        /// No finalizer is declared here, so SuppressFinalize only matters if a derived class adds
        /// one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion


        private bool m_Enabled;
        public bool Enabled
        {
            set
            {
                // Exact double comparison: any bit-level difference counts as a change, and
                // assigning the current value raises nothing.
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.FILTER_CONTRAST));
                }
            }
            get { return m_Enabled; }
        }

        double m_Val;
        public double Value
        {
            set
            {
                // Enabled and Value both send FILTER_CONTRAST, so a listener cannot tell from the
                // argument which of the two changed and must reread both.
                if (m_Val != value)
                {
                    m_Val = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.FILTER_CONTRAST));
                }
            }
            get { return m_Val; }
        }

        /// <summary>
        /// Fixed caption returned wherever this object is formatted as a string, instead of the
        /// type name.
        /// </summary>
        public override string ToString()
        {
            return "Contrast Parameters";
        }
    }

    /// <summary>
    /// Unsharp mask settings; enable flag, radius, amount and threshold all raise the same
    /// FILTER_USM tag.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCUSMParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Only Enabled is set here; Radius, Amount and Thresh start at the double default 0.0, and
        /// nothing limits their range.
        /// </summary>
        public HKCUSMParam()
        {
            m_Enabled = false;
        }

        private bool m_Enabled;
        public bool Enabled
        {
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.FILTER_USM));
                }
            }
            get { return m_Enabled; }
        }

        double m_R;
        public double Radius
        {
            set
            {
                // Same change test as the other setters: assigning 0.0 to a fresh object raises no
                // event.
                if (m_R != value)
                {
                    m_R = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.FILTER_USM));
                }
            }
            get { return m_R;  }
        }

        double m_A;
        public double Amount
        {
            set
            {
                if (m_A != value)
                {
                    m_A = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.FILTER_USM));
                }
            }
            get { return m_A; }
        }

        double m_T;
        public double Thresh
        {
            set
            {
                if (m_T != value)
                {
                    m_T = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.FILTER_USM));
                }
            }
            get { return m_T; }
        }

        public override string ToString()
        {
            return "UnSharp Mask Parameters";
        }
    }

    /// <summary>
    /// Groups the contrast, unsharp mask and flow-abstraction settings and owns all three child
    /// objects. The children's PropertyChanged events are not subscribed to here, so a listener
    /// attaches to each child directly.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCFiltrParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        /// <summary>
        /// Disposes each child once and then drops the reference, so a second Dispose finds nulls
        /// and skips them; after disposal the Contrast, USM and FlowAbs getters return null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mp_Ctrst != null)
                    mp_Ctrst.Dispose();
                mp_Ctrst = null;

                if (mp_USM != null)
                    mp_USM.Dispose();
                mp_USM = null;

                if (mp_FAbs != null)
                    mp_FAbs.Dispose();
                mp_FAbs = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Created in the constructor and never replaced, so the getters keep returning the same
        /// instances until disposal.
        /// </summary>
        private HKCCtrstParam mp_Ctrst;
        private HKCUSMParam mp_USM;
        private flowabs.CFlowAbsProp mp_FAbs;

        public HKCFiltrParam()
        {
            mp_Ctrst = new HKCCtrstParam();
            mp_USM = new HKCUSMParam();
            mp_FAbs = new flowabs.CFlowAbsProp();
            m_fixed = false;
        }

        /// <summary>
        /// ReadOnly(true) with no setter: the child object itself cannot be swapped, though its own
        /// properties remain assignable in code.
        /// </summary>
        [CategoryAttribute("Image Contrast Parameters")]
        [ReadOnly(true)]
        public HKCCtrstParam Contrast
        {
            get { return mp_Ctrst; }
        }

        [CategoryAttribute("UnSharp Mask Parameters")]
        [ReadOnly(true)]
        public HKCUSMParam USM
        {
            get { return mp_USM; }
        }

        [CategoryAttribute("FlowAbs Parameters")]
        public flowabs.CFlowAbsProp FlowAbs
        {
            get { return mp_FAbs; }
        }

        /// <summary>
        /// Plain flag with no change event; it starts false, and anything that depends on it must
        /// poll it.
        /// </summary>
        private bool m_fixed;
        public bool Fixed
        {
            get { return m_fixed; }
            set { m_fixed = value; }
        }

        public override string ToString()
        {
            return "Image Filter Parameters";
        }
    }

    /// <summary>
    /// Feature-map settings: which image to read, which method, and the FDoG parameter object this
    /// class owns. Source and Method raise no event when assigned.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCFetrParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mp_FDoG != null)
                    mp_FDoG.Dispose();
                mp_FDoG = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private flowabs.CFlowAbsProp mp_FDoG;

        public HKCFetrParam()
        {
            // Defaults to the original image and the FDOG_EDGE method.
            m_Src = ImageSource.ORIGINAL;
            m_Method = HKEFetrM.FDOG_EDGE;
            mp_FDoG = new flowabs.CFlowAbsProp();
        }

        /// <summary>
        /// Assigning a new source does not notify listeners, unlike the contrast and unsharp mask
        /// settings.
        /// </summary>
        ImageSource m_Src;
        [CategoryAttribute("Input Image")]
        public ImageSource Source
        {
            set { m_Src = value; }
            get { return m_Src;  }
        }

        HKEFetrM m_Method;
        [CategoryAttribute("Method")]
        public HKEFetrM Method
        {
            set { m_Method = value; }
            get { return m_Method;  }
        }

        [CategoryAttribute("FDoG Parameters")]
        public flowabs.CFlowAbsProp FDoG
        {
            get { return mp_FDoG; }
        }

        public override string ToString()
        {
            return "Feature Map Parameters";
        }
    }

    /// <summary>
    /// Importance-map settings held in auto-properties; none of them raises PropertyChanged when
    /// set.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCImpParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Min 0 and Max 1.0 give the default value range, with 3 dilation iterations and a
        /// smoothing kernel of 15. Nothing stops Min above Max or a zero or negative count being
        /// assigned later.
        /// </summary>
        public HKCImpParam()
        {
            Min = 0;
            Max = 1.0;
            DilateIter = 3;
            SmoothKernel = 15;
        }

        /// <summary>
        /// Not set in the constructor, so it starts at the enum's default value (its zero member).
        /// </summary>
        [CategoryAttribute("Method")]
        public ImportanceMethod Method { set; get; }

        [CategoryAttribute("Minimum Value")]
        public double Min { set; get; }

        [CategoryAttribute("Maximum Value")]
        public double Max { set; get; }

        [CategoryAttribute("Mask Dilation Iteration")]
        public int DilateIter { set; get; }
        [CategoryAttribute("Smooth Kernel")]
        public int SmoothKernel { set; get; }

        public override string ToString()
        {
            return "Importance Map Parameters";
        }
    }

    /// <summary>
    /// Halftone settings, defaulting to the original image with the STRUCT_AWARE_ED method;
    /// assignments raise no event.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCHftnParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public HKCHftnParam()
        {
            m_Src = ImageSource.ORIGINAL;
            m_Mtd = HalftoneMethod.STRUCT_AWARE_ED;
        }

        ImageSource m_Src;
        [CategoryAttribute("Input Image")]
        public ImageSource Source
        {
            set { m_Src = value; }
            get { return m_Src; }
        }

        HalftoneMethod m_Mtd;
        [CategoryAttribute("Method")]
        public HalftoneMethod Method
        {
            set { m_Mtd = value; }
            get { return m_Mtd; }
        }

        public override string ToString()
        {
            return "Halftone Parameters";
        }
    }

    /// <summary>
    /// QR code settings. Text, Version and ECLvl each raise their own tag (QRC_TEXT, QRC_VERSION,
    /// QRC_ECLEVEL), so a listener can tell which input changed. VerLock, RSNum, ECCap and the
    /// three sizes are plain fields, read-only in the grid but writable from code, and raise
    /// nothing.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class HKCQRCParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        String m_Text;
        [CategoryAttribute("QR code generator")]
        public String Text
        {
            set
            {
                // String.Compare treats two nulls as equal and null as less than any string, so
                // going from the initial null to "" counts as a change. The comparison is
                // culture-sensitive, so two strings that the current culture ranks as equal raise
                // no event even if their characters differ.
                if (String.Compare(m_Text, value) != 0)
                {
                    m_Text = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.QRC_TEXT));
                }
            }
            get { return m_Text; }
        }

        /// <summary>
        /// Starts at 0 because no initializer or constructor sets it.
        /// </summary>
        Int32 m_Ver;
        [Description("QR code version")]
        [CategoryAttribute("QR code generator")]
        public Int32 Version
        {
            set
            {
                if (m_Ver != value)
                {
                    m_Ver = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.QRC_VERSION));
                }
            }
            get { return m_Ver; }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it, and Version accepts assignments
        /// whatever this flag holds.
        /// </summary>
        Boolean m_VLck;
        [ReadOnly(true)]
        [Description("Lock the version")]
        [CategoryAttribute("QR code generator")]
        public Boolean VerLock
        {
            set { m_VLck = value; }
            get { return m_VLck; }
        }

        /// <summary>
        /// Field initializer makes ECL_H the starting level, so assigning ECL_H to a new object
        /// raises nothing.
        /// </summary>
        HKEECL m_ECL = HKEECL.ECL_H;
        [CategoryAttribute("QR code generator")]
        [Description("QR code error correction level")]
        public HKEECL ECLvl
        {
            set
            {
                if (m_ECL != value)
                {
                    m_ECL = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.QRC_ECLEVEL));
                }
            }
            get { return m_ECL; }
        }

        /// <summary>
        /// Writable from code but read-only in the grid; it shows computed figures alongside ECCap
        /// and the sizes below, with no change event.
        /// </summary>
        Int32 m_RSNum;
        [Description("QR code number of RS blocks")]
        [ReadOnly(true)]
        [CategoryAttribute("QR code generator")]
        public Int32 RSNum
        {
            set { m_RSNum = value; }
            get { return m_RSNum; }
        }

        Int32 m_ECCapa;
        [CategoryAttribute("QR code generator")]
        [Description("QR code error correction capacity")]
        [ReadOnly(true)]
        public Int32 ECCap
        {
            set { m_ECCapa = value; }
            get { return m_ECCapa; }
        }

        Size m_QRSz;
        [ReadOnly(true)]
        [CategoryAttribute("QR code generator")]
        [Description("Size of QR code")]
        public Size QRSize
        {
            set { m_QRSz = value; }
            get { return m_QRSz; }
        }

        Size m_IMSz;
        [CategoryAttribute("QR code generator")]
        [Description("Size of QR code image")]
        [ReadOnly(true)]
        public Size ImgSize
        {
            set { m_IMSz = value; }
            get { return m_IMSz; }
        }

        Size m_QZSz;
        [CategoryAttribute("QR code generator")]
        [ReadOnly(true)]
        [Description("Size of quiet zone")]
        public Size QZSize
        {
            set { m_QZSz = value; }
            get { return m_QZSz; }
        }

        public override string ToString()
        {
            return "QR Code Parameters";
        }
    }

    /// <summary>
    /// Pattern database settings holding only the pattern size.
    /// </summary>
    [TypeConverter(typeof(TelriTix.SimpleTypeConverter))]
    public class PatternDatabaseParam : IDisposable
    {
        #region IDisposable Members
        [Browsable(false)]
        public event ParamEventHandler PropertyChanged;
        protected void raise_PropertyChanged(object sender, HKCParamEventArgs e) {
            if(PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public PatternDatabaseParam()
        {
        }

        int m_PSize;
        [ReadOnly(true)]
        [Description("Size of pattern")]
        [Category("Pattern database")]
        public int PSize
        {
            get { return m_PSize; }
            set {
                // Although the grid shows PSize as read-only, code that assigns a different value
                // still raises PDB_PSIZE. It starts at 0, so assigning 0 first raises nothing.
                if (m_PSize != value)
                {
                    m_PSize = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new HKCParamEventArgs(HKEParamArg.PDB_PSIZE));
                }
            }
        }

        public override string ToString()
        {
            return "Pattern Database Parameters";
        }
    }

}
