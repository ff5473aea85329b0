/*
 * Exposes a native flow-based abstraction parameter block to a property grid. CFlowAbsProp
 * allocates and initializes one 0x54-byte block and hands pointers at fixed offsets into it to
 * four sub-wrappers, so CSSTProp, COBFProp, CFDoGProp and CCQProp each edit a region of the same
 * memory. Every property reads or writes a fixed offset through a raw pointer. CFlowAbsProp frees
 * the block and disposes the sub-wrappers on Dispose; the Dispose methods of CFDoGProp and CCQProp
 * free nothing themselves.
 */
using System;
using System.ComponentModel;
using TelriTix;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace flowabs
{
    /// <summary>
    /// Views the region that CFlowAbsProp places at offset 28: nIter at 0, then SigmaE, SigmaR,
    /// SigmaM, Tau and Phi as floats at 4 to 20. There is no null check, so the pointer must be
    /// valid for every access.
    /// </summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class CFDoGProp : IDisposable
    {
        private unsafe CFDoGParam* mp_Param;
        [Description("Number of DoG operation, higher the value results thicker edges")]
        public unsafe int nIter
        {
            get { return *(int*)mp_Param; }
            set { *(int*)mp_Param = value; }
        }
        [Description("higher the value results shorter edges (>=1)")]
        public unsafe float SigmaE
        {
            get { return *(float*)(4u + (uint)mp_Param); }
            set { *(float*)(4u + (uint)mp_Param) = value; }
        }
        [Description("higher the value results longer edges (>=1)")]
        public unsafe float SigmaR
        {
            get { return *(float*)(8u + (uint)mp_Param); }
            set { *(float*)(8u + (uint)mp_Param) = value; }
        }
        [Description("?")]
        public unsafe float SigmaM
        {
            get { return *(float*)(12u + (uint)mp_Param); }
            set { *(float*)(12u + (uint)mp_Param) = value; }
        }
        [Description("?")]
        public unsafe float Tau
        {
            get { return *(float*)(16u + (uint)mp_Param); }
            set { *(float*)(16u + (uint)mp_Param) = value; }
        }
        [Description("?")]
        public unsafe float Phi
        {
            get { return *(float*)(20u + (uint)mp_Param); }
            set { *(float*)(20u + (uint)mp_Param) = value; }
        }
        [Browsable(false)]
        public unsafe virtual CFDoGParam* Param
        {
            get { return mp_Param; }
        }
        public override string ToString()
        {
            return "Flow-based Difference of Gaussian Filter Properties";
        }
        /// <summary>
        /// Empty because the region belongs to the CFlowAbsProp block and is freed with it.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public unsafe CFDoGProp(CFDoGParam* _param)
        {
            mp_Param = _param;
        }
    }
    /// <summary>
    /// Views the region at offset 64: bin count at 0, PhiQ float at 4 and the filter enum stored as
    /// an integer at 8.
    /// </summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class CCQProp : IDisposable
    {
        private unsafe CCQParam* mp_Param;
        public unsafe int nBins
        {
            get { return *(int*)mp_Param; }
            set { *(int*)mp_Param = value; }
        }
        public unsafe float PhiQ
        {
            get { return *(float*)(4u + (uint)mp_Param); }
            set { *(float*)(4u + (uint)mp_Param) = value; }
        }
        public unsafe EFilterT Filter
        {
            // Casts the stored integer straight to EFilterT, so an integer with no named member
            // passes through unchanged.
            get { return (EFilterT) (*(int*)(8u + (uint)mp_Param)); }
            set { *(int*)(8u + (uint)mp_Param) = (int)value; }
        }
        [Browsable(false)]
        public unsafe virtual CCQParam* Param
        {
            get { return mp_Param; }
        }
        public override string ToString()
        {
            return "Color Quantization Properties";
        }
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public unsafe CCQProp(CCQParam* _param)
        {
            mp_Param = _param;
        }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class CFlowAbsProp : IDisposable
    {
        /// <summary>
        /// Display and Enabled live only in managed fields. The constructor sets Display to RESULT.
        /// </summary>
        private EDisplayT m_Display;
        private bool m_Enabled;
        /// <summary>
        /// Filter and Sigma sit after the quantization region, at offsets 76 and 80. Sigma is the
        /// last field of the 0x54-byte block.
        /// </summary>
        [Description("Final smooth filter: Size of window kernel")]
        [Category("Smooth Filter")]
        public unsafe EFilter2T Filter
        {
            get { return (EFilter2T) (*(int*)(76u + (uint)mp_Param)); }
            set { *(int*)(76u + (uint)mp_Param) = (int)value; }
        }
        [Description("Final smooth filter: Sigma of Gaussian")]
        [Category("Smooth Filter")]
        public unsafe float Sigma
        {
            get { return *(float*)(80u + (uint)mp_Param); }
            set { *(float*)(80u + (uint)mp_Param) = value; }
        }
        [Category("Display")]
        public EDisplayT Display
        {
            get { return m_Display; }
            set { m_Display = value; }
        }
        [Category("Enable")]
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_Enabled = value; }
        }
        private unsafe CFAbsParam* mp_Param;
        private CSSTProp mp_SST;
        private COBFProp mp_OBF;
        private CFDoGProp mp_FDoG;
        private CCQProp mp_CQ;
        /// <summary>
        /// Each step checks for null, releases and then nulls its field, so a second Dispose finds
        /// nothing left to free.
        /// </summary>
        private unsafe void ReleaseParams()
        {
            if (mp_Param != null) {
                Module1.delete(mp_Param);
            }
            mp_Param = null;
            if (mp_SST != null) {
                mp_SST.Dispose();
            }
            mp_SST = null;
            if (mp_OBF != null) {
                mp_OBF.Dispose();
            }
            mp_OBF = null;
            if (mp_FDoG != null) {
                mp_FDoG.Dispose();
            }
            mp_FDoG = null;
            if (mp_CQ != null) {
                mp_CQ.Dispose();
            }
            mp_CQ = null;
        }
        [Category("Smoothed Structure Tensor")]
        public CSSTProp SST
        {
            get { return mp_SST; }
        }
        [Description("Number of iteration for edge map")]
        [Category("Orientation aligned Bilateral Filter")]
        public unsafe int Ne
        {
            // Ne and Na are integers at offsets 4 and 8, just ahead of the region handed to OBF at
            // offset 12.
            get { return *(int*)(4u + (uint)mp_Param); }
            set { *(int*)(4u + (uint)mp_Param) = value; }
        }
        [Description("Number of iteration for color map")]
        [Category("Orientation aligned Bilateral Filter")]
        public unsafe int Na
        {
            get { return *(int*)(8u + (uint)mp_Param); }
            set { *(int*)(8u + (uint)mp_Param) = value; }
        }
        [Category("Orientation aligned Bilateral Filter")]
        public COBFProp OBF
        {
            get { return mp_OBF; }
        }
        [Category("Difference of Gaussian Filter")]
        public CFDoGProp FDoG
        {
            get { return mp_FDoG; }
        }
        [Category("Difference of Gaussian Filter")]
        public unsafe EDoGT DoG_Type
        {
            // Stored as an integer at offset 24, just before the FDoG region that starts at 28.
            get { return (EDoGT) (*(int*)(24u + (uint)mp_Param)); }
            set { *(int*)(24u + (uint)mp_Param) = (int)value; }
        }
        [Category("Difference of Gaussian Filter")]
        public unsafe Color Edge_Color
        {
            get {
                // Channels are floats at 52, 56 and 60 in R, G, B order. The getter truncates each
                // to an integer, keeps its low 8 bits and forces alpha to 255. The setter drops
                // alpha. For example, a red of 200 is stored as 200.0 and reads back as 200.
                float* ptr = (float*)((uint)mp_Param + 52u);
                return Color.FromArgb(0xff, (int)(uint)(*ptr) & 0xff, (int)(uint)ptr[1] & 0xff, (int)(uint)ptr[2] & 0xff);
            }
            set {
                *(float*)(56u + (uint)mp_Param) = value.G;
                *(float*)(60u + (uint)mp_Param) = value.B;
                *(float*)(52u + (uint)mp_Param) = value.R;
            }
        }
        [Category("Color Quantization")]
        public CCQProp CQ
        {
            get { return mp_CQ; }
        }
        [Browsable(false)]
        public unsafe virtual CFAbsParam* Param
        {
            get { return mp_Param; }
        }
        public override string ToString()
        {
            return "Flow-based Abstraction Parameters";
        }
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                ReleaseParams();
            }
        }
        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public unsafe CFlowAbsProp()
        {
            CFAbsParam* ptr;
            CFAbsParam* param;
            // 0x54 bytes reach the end of the Sigma float at offset 80.
            CFAbsParam* mem = (CFAbsParam*) Module1.@new(0x54);
            // flag becomes true only once InitAbstractionParams returns, so the finally deletes
            // mem only if that call throws.
            bool flag = false;
            try {
                if (mem != null) {
                    ptr = Module1.InitAbstractionParams(mem);
                    flag = true;
                    param = ptr;
                } else {
                    flag = true;
                    param = null;
                }
                mp_Param = param;
                // The sub-wrappers receive pointers into this one block at offsets 0, 12, 28 and
                // 64. ReleaseParams disposes them alongside deleting the block.
                mp_SST = new CSSTProp((CSSTParam*)param);
                mp_OBF = new COBFProp((COBFParam*)(12u + (uint)mp_Param));
                mp_FDoG = new CFDoGProp((CFDoGParam*)(28u + (uint)mp_Param));
                mp_CQ = new CCQProp((CCQParam*)(64u + (uint)mp_Param));
                m_Display = EDisplayT.RESULT;
            } finally {
                if (!flag) {
                    Module1.delete(mem);
                }
            }
        }
    }
}
