/*
 * Exposes blocks of native memory holding texture, image-loading, image-rendering and playback
 * settings as objects a property grid can edit. Each property reads or writes a fixed byte offset
 * through a raw pointer. HKCIIOProp and HKCIRndrProp allocate and initialize their blocks through
 * Module1 and delete them on Dispose. HKCTexProp only views a region inside the image block and
 * frees nothing. HKCPlayrProp zero-allocates its block with calloc and releases it with free.
 * Enum-typed properties translate between enum members and the integer codes stored in the block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelriTix
{
    /// <summary>
    /// Views a texture-parameter block it does not allocate. Integers at offsets 0, 4, 8, 12 and 16
    /// hold the magnification, minification, S wrap, T wrap and blend codes, and the byte at 20 is
    /// the mipmap flag. Every accessor tolerates a null pointer: getters return a default and
    /// setters do nothing.
    /// </summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCTexProp : IDisposable
    {
        /// <summary>
        /// Set once by the constructor. The memory belongs to whoever created it; for HKCIIOProp
        /// this is the region starting 4 bytes into its own allocation.
        /// </summary>
        private unsafe HKCTexParam* mp_Param;
        [Description("Texture magnification function")]
        public unsafe HKETexFltr MAG_Filter
        {
            // Only the stored code 0x2600 reads as Nearest. A null block or any other code reads
            // as Linear.
            get {
                HKCTexParam* param = mp_Param;
                if ((param != null) && (*((int*)param) == 0x2600)) {
                    return HKETexFltr.Nearest;
                }
                return HKETexFltr.Linear;
            }
            set {
                HKCTexParam* param = mp_Param;
                if (param != null) {
                    // An enum value outside the two cases leaves the stored code unchanged.
                    switch (value) {
                        case HKETexFltr.Nearest:
                            *((int*)param) = 0x2600;
     
                            break;

                        case HKETexFltr.Linear:
                            *((int*)param) = 0x2601;
     
                            break;
                    }
                }
            }
        }
        [Description("Texture minifying function")]
        public unsafe HKETexFltr MIN_Filter
        {
            get {
                HKCTexParam* param = mp_Param;
                if (param == null) {
                    return HKETexFltr.Linear;
                }
                // Six codes map back to members. A null block or an unrecognized code reads as
                // Linear.
                switch (*((int*) (4u + (uint)param))) {
                    case 0x2700:
                        return HKETexFltr.Nearest_Mipmap_Nearest;

                    case 0x2600:
                        return HKETexFltr.Nearest;

                    case 0x2601:
                        return HKETexFltr.Linear;

                    case 0x2701:
                        return HKETexFltr.Linear_Mipmap_Nearest;

                    case 0x2702:
                        return HKETexFltr.Nearest_Mipmap_Linear;

                    case 0x2703:
                        return HKETexFltr.Linear_Mipmap_Linear;
                }
                return HKETexFltr.Linear;
            }
            set {
                HKCTexParam* param = mp_Param;
                if (param != null) {
                    switch (value) {
                        case HKETexFltr.Nearest:
                            *((int*) (4u + (uint)param)) = 0x2600;
     
                            break;

                        case HKETexFltr.Linear:
                            *((int*) (4u + (uint)param)) = 0x2601;
     
                            break;

                        // A mipmap code is stored only when the flag byte at offset 20, the same
                        // byte Mipmaps reports, is nonzero. Otherwise a plain code is written. For
                        // example, with mipmaps off, choosing Linear_Mipmap_Nearest stores 0x2601,
                        // and the getter then reports Linear.
                        case HKETexFltr.Nearest_Mipmap_Nearest:
                            if (*((byte*) (20u + (uint)param)) != 0) {
                                *((int*) (4u + (uint)param)) = 0x2700;
                                break;
                            }
                            *((int*) (4u + (uint)param)) = 0x2600;
     
                            break;

                        case HKETexFltr.Linear_Mipmap_Nearest:
                            if (*((byte*) (20u + (uint)param)) != 0) {
                                *((int*) (4u + (uint)param)) = 0x2701;
                                break;
                            }
                            *((int*) (4u + (uint)param)) = 0x2601;
     
                            break;

                        case HKETexFltr.Nearest_Mipmap_Linear:
                            if (*((byte*) (20u + (uint)param)) != 0) {
                                *((int*) (4u + (uint)param)) = 0x2702;
                                break;
                            }
                            *((int*) (4u + (uint)param)) = 0x2600;
     
                            break;

                        case HKETexFltr.Linear_Mipmap_Linear:
                            if (*((byte*) (20u + (uint)param)) != 0) {
                                *((int*) (4u + (uint)param)) = 0x2703;
                            } else {
                                *((int*) (4u + (uint)param)) = 0x2601;
                            }
     
                            break;
                    }
                }
            }
        }
        [Description("Texture warp(S) parameter")]
        public unsafe HKETexWrap Wrap_S
        {
            get {
                HKCTexParam* param = mp_Param;
                if (param == null) {
                    return HKETexWrap.Clamp_to_Edge;
                }
                // Only the Clamp and Repeat codes are matched. The code 0x812f that the setter
                // writes for Clamp_to_Edge, a null block and any unknown code all read as
                // Clamp_to_Edge.
                switch (*((int*) (8u + (uint)param))) {
                    case 0x2900:
                        return HKETexWrap.Clamp;

                    case 0x2901:
                        return HKETexWrap.Repeat;
                }
                return HKETexWrap.Clamp_to_Edge;
            }
            set {
                HKCTexParam* param = mp_Param;
                if (param != null) {
                    switch (value) {
                        case HKETexWrap.Clamp:
                            *((int*) (8u + (uint)param)) = 0x2900;
     
                            break;

                        case HKETexWrap.Clamp_to_Edge:
                            *((int*) (8u + (uint)param)) = 0x812f;
     
                            break;

                        case HKETexWrap.Repeat:
                            *((int*) (8u + (uint)param)) = 0x2901;
     
                            break;
                    }
                }
            }
        }
        [Description("Texture warp(T) parameter")]
        public unsafe HKETexWrap Wrap_T
        {
            get {
                HKCTexParam* param = mp_Param;
                if (param == null) {
                    return HKETexWrap.Clamp_to_Edge;
                }
                // Same mapping as Wrap_S, applied to the integer at offset 12.
                switch (*((int*) (12u + (uint)param))) {
                    case 0x2900:
                        return HKETexWrap.Clamp;

                    case 0x2901:
                        return HKETexWrap.Repeat;
                }
                return HKETexWrap.Clamp_to_Edge;
            }
            set {
                HKCTexParam* param = mp_Param;
                if (param != null) {
                    switch (value) {
                        case HKETexWrap.Clamp:
                            *((int*) (12u + (uint)param)) = 0x2900;
     
                            break;

                        case HKETexWrap.Clamp_to_Edge:
                            *((int*) (12u + (uint)param)) = 0x812f;
     
                            break;

                        case HKETexWrap.Repeat:
                            *((int*) (12u + (uint)param)) = 0x2901;
     
                            break;
                    }
                }
            }
        }
        [Description("Texture blending mode")]
        public unsafe HKETexBlnd Blend
        {
            get {
                HKCTexParam* param = mp_Param;
                if (param == null) {
                    return HKETexBlnd.Replace;
                }
                // A null block and any unrecognized code read as Replace, the same member that
                // code 0x1e01 maps to.
                switch (*((int*) (16u + (uint)param))) {
                    case 0x2100:
                        return HKETexBlnd.Modulate;

                    case 0xbe2:
                        return HKETexBlnd.Blend;

                    case 0x1e01:
                        return HKETexBlnd.Replace;

                    case 0x2101:
                        return HKETexBlnd.Decal;
                }
                return HKETexBlnd.Replace;
            }
            set {
                HKCTexParam* param = mp_Param;
                if (param != null) {
                    switch (value) {
                        case HKETexBlnd.Modulate:
                            *((int*) (16u + (uint)param)) = 0x2100;
     
                            break;

                        case HKETexBlnd.Decal:
                            *((int*) (16u + (uint)param)) = 0x2101;
     
                            break;

                        case HKETexBlnd.Blend:
                            *((int*) (16u + (uint)param)) = 0xbe2;
     
                            break;

                        case HKETexBlnd.Replace:
                            *((int*) (16u + (uint)param)) = 0x1e01;
     
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// The grid cannot change this flag. Its byte at offset 20 decides whether MIN_Filter is
        /// allowed to store its mipmap codes.
        /// </summary>
        [ReadOnly(true)]
        [Description("Flag of using Mipmaps")]
        public unsafe bool Mipmaps
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                HKCTexParam* param = mp_Param;
                if (param == null) {
                    return false;
                }
                return (*((bool*) (20u + (uint)param)));
            }
        }
        [Browsable(false)]
        public unsafe HKCTexParam* Param
        {
            get { return mp_Param; }
        }
        public override string ToString()
        {
            return "Texture Parameters";
        }
        /// <summary>
        /// Empty because the block is not owned here. Disposing an HKCTexProp leaves the memory
        /// untouched; freeing it is left to the object that allocated it.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Accepts null, which makes every getter return its default and every setter a no-op.
        /// </summary>
        public unsafe HKCTexProp(HKCTexParam* _param)
        {
            mp_Param = _param;
        }
    }
    [TypeConverter(typeof(SimpleTypeConverter))]
    public partial class HKCIIOProp : HKCIOProp, IDisposable
    {
        /// <summary>
        /// Reads the integer at offset 28: -1 gives UNCHANGE, 0 gives GRAY_SCALE and any other
        /// value gives COLOR. The setter stores the enum's integer value as is. A round trip
        /// therefore returns the same member only if that integer falls into the matching case.
        /// </summary>
        [Category("Loading Info")]
        [Description("Image color type")]
        public unsafe HKEColorT Color_Type
        {
            get {
                int num = *((int*)(28u + (uint)mp_IParam));
                if (num == -1) {
                    return HKEColorT.UNCHANGE;
                }
                if (num == 0) {
                    return HKEColorT.GRAY_SCALE;
                }
                return HKEColorT.COLOR;
            }
            set {
                *((int*)(28u + (uint)mp_IParam)) = (int)value;
            }
        }
        /// <summary>
        /// Normalize and Center are single bytes at offsets 32 and 33, marshalled as one-byte
        /// booleans.
        /// </summary>
        [Category("Loading Info")]
        [Description("Normalize the texture rectangle")]
        public unsafe bool Normalize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return *((bool*)(32u + (uint)mp_IParam)); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)(32u + (uint)mp_IParam)) = value; }
        }
        [Category("Loading Info")]
        [Description("Center the texture rectangle")]
        public unsafe bool Center
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return *((bool*)(33u + (uint)mp_IParam)); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)(33u + (uint)mp_IParam)) = value; }
        }
        private string m_File;
        /// <summary>
        /// Points to the 0x24-byte block made in the constructor. The same memory is viewed by
        /// mp_Texture from offset 4 and handed out through Param.
        /// </summary>
        protected unsafe HKCIIOParam* mp_IParam;
        /// <summary>
        /// Replacing the wrapper copies no settings into the image block. Only the managed
        /// reference changes.
        /// </summary>
        [Category("Texture Parameters")]
        public HKCTexProp Texture
        {
            get { return mp_Texture; }
            set { mp_Texture = value; }
        }
        /// <summary>
        /// Kept only in a managed field; nothing here writes the file name into the native block.
        /// </summary>
        [Category("File Info")]
        [ReadOnly(true)]
        public virtual string File
        {
            get { return m_File; }
            set { m_File = value; }
        }
        protected HKCTexProp mp_Texture;
        [Browsable(false)]
        public virtual unsafe HKCIOParam* Param
        {
            // Reinterprets the image block pointer as the base parameter type without offsetting
            // it.
            get { return (HKCIOParam*) mp_IParam; }
        }
        public override string ToString()
        {
            return "Image I/O Parameters";
        }
        /// <summary>
        /// Frees the block only when disposing is true; with false, nothing is released.
        /// </summary>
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
        public unsafe HKCIIOProp()
        {
            HKCIIOParam* ptr;
            HKCIIOParam* param;
            // Allocates 0x24 bytes, enough for the fields read here up to the Center byte at
            // offset 33.
            HKCIIOParam* mem = (HKCIIOParam*) Module1.@new(0x24);
            // flag turns true only after InitImageIOParams returns, so the finally deletes mem only
            // when that call throws.
            bool flag = false;
            try {
                // On a null allocation, the initializer is skipped and the block pointer stays
                // null.
                if (mem != null) {
                    ptr = Module1.InitImageIOParams(mem);
                    flag = true;
                    param = ptr;
                } else {
                    flag = true;
                    param = null;
                }
                mp_IParam = param;
                HKCIIOParam* paramRef = mp_IParam;
                // The offset is skipped for null, so the texture view receives null instead of
                // address 4 and falls back to its defaults.
                if (paramRef != null) {
                    paramRef = (HKCIIOParam*)(4u + (uint)paramRef);
                }
                mp_Texture = new HKCTexProp((HKCTexParam*)paramRef);
            } finally {
                if (!flag) {
                    Module1.delete(mem);
                }
            }
        }
        /// <summary>Frees the image block and drops the texture view into it.</summary>
        private unsafe void ReleaseParams()
        {
            mp_Texture = null;
            // The texture view points inside this block and is not freed separately. It is dropped
            // first, and one delete then releases the whole block.
            Module1.delete(mp_IParam);
            mp_IParam = null;
        }
    }
    [TypeConverter(typeof(SimpleTypeConverter))]
    public partial class HKCIRndrProp : HKCRndrProp, IDisposable
    {
        /// <summary>
        /// Managed-only flag, not part of the native block. The constructor sets it to true.
        /// </summary>
        private bool m_Visible;

        [Category("General")]
        [Description("Enable rendering?")]
        public virtual bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Visible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_Visible = value; }
        }
        [Description("Enable blending?")]
        [Category("General")]
        public unsafe bool Blend
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return *((bool*)(4u + (uint)mp_IParam)); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)(4u + (uint)mp_IParam)) = value; }
        }
        [Category("General")]
        [Description("Constant alpha value")]
        public unsafe float ConstAlpha
        {
            get { return *(float*)(8u + (uint)mp_IParam); }
            set { *(float*)(8u + (uint)mp_IParam) = value; }
        }
        [Description("Background color")]
        [Category("General")]
        public unsafe Color Back_Color
        {
            // Bytes are stored in R, G, B, A order, so alpha comes from the fourth byte. For
            // example, stored bytes 10, 20, 30, 255 read back as an opaque color with R 10, G 20
            // and B 30.
            get {
                byte* ptr = (byte*)(12u + (uint)mp_IParam);
                return Color.FromArgb(*((byte*) (3u + (uint)ptr)), *(ptr), *((byte*) (1u + (uint)ptr)), *((byte*) (2u + (uint)ptr)));
            }
            set {
                *((byte*)(12u + (uint)mp_IParam)) = value.R;
                *((byte*)(13u + (uint)mp_IParam)) = value.G;
                *((byte*)(14u + (uint)mp_IParam)) = value.B;
                *((byte*)(15u + (uint)mp_IParam)) = value.A;
            }
        }
        [Description("Draw rectangle?")]
        [Category("Rectangle")]
        public unsafe bool Rect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return *((bool*)(16u + (uint)mp_IParam)); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)(16u + (uint)mp_IParam)) = value; }
        }
        [Description("Rectangle thickness?")]
        [Category("Rectangle")]
        public unsafe float Line_Width
        {
            get { return *(float*)(20u + (uint)mp_IParam); }
            set { *(float*)(20u + (uint)mp_IParam) = value; }
        }
        [Description("Rectangle color")]
        [Category("Rectangle")]
        public unsafe Color Rect_Color
        {
            get {
                byte* ptr = (byte*)(24u + (uint)mp_IParam);
                // Same byte order as Back_Color, starting at offset 24.
                return Color.FromArgb(*((byte*) (3u + (uint)ptr)), *(ptr), *((byte*) (1u + (uint)ptr)), *((byte*) (2u + (uint)ptr)));
            }
            set {
                *((byte*)(24u + (uint)mp_IParam)) = value.R;
                *((byte*)(25u + (uint)mp_IParam)) = value.G;
                *((byte*)(26u + (uint)mp_IParam)) = value.B;
                *((byte*)(27u + (uint)mp_IParam)) = value.A;
            }
        }
        [Browsable(false)]
        public virtual unsafe HKCRndrParam* Param
        {
            // Reinterprets the render block pointer as the base render parameter type at the same
            // address.
            get { return (HKCRndrParam*) mp_IParam; }
        }
        /// <summary>
        /// The 0x1c-byte block holds Blend at 4, ConstAlpha at 8, background bytes at 12 to 15,
        /// Rect at 16, Line_Width at 20 and rectangle color bytes at 24 to 27.
        /// </summary>
        protected unsafe HKCIRndrParam* mp_IParam;
        public override string ToString()
        {
            return "Image Render Parameters";
        }
        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public unsafe HKCIRndrProp()
        {
            // Set before allocation, so Visible is true even when the block ends up null.
            Visible = true;
            HKCIRndrParam* ptr;
            HKCIRndrParam* param;
            // 0x1c bytes end just after the rectangle alpha byte at offset 27.
            HKCIRndrParam* mem = (HKCIRndrParam*) Module1.@new(0x1c);
            // flag turns true only after InitImageRenderParams returns, so the finally deletes mem
            // only when that call throws.
            bool flag = false;
            try {
                if (mem != null) {
                    ptr = Module1.InitImageRenderParams(mem);
                    flag = true;
                    param = ptr;
                } else {
                    flag = true;
                    param = null;
                }
                mp_IParam = param;
            } finally {
                if (!flag) {
                    Module1.delete(mem);
                }
            }
        }
        /// <summary>
        /// Overrides the base Dispose(bool). The public Dispose reaches it with true, which deletes
        /// the block and nulls the pointer.
        /// </summary>
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Module1.delete(mp_IParam);
                mp_IParam = null;
            }
        }
    }
    [TypeConverter(typeof(SimpleTypeConverter))]
    public partial class HKCPlayrProp : IDisposable
    {
        /// <summary>
        /// Managed-only and read-only in the grid. Nothing here stores it in the native block.
        /// </summary>
        private bool m_Enabled;
        protected unsafe HKCPlayrParam* mp_Param;

        [ReadOnly(true)]
        [Category("Playback Control")]
        [Description("Enable playback?")]
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Enabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_Enabled = value; }
        }
        [Category("Playback Control")]
        [Description("Enable repeating?")]
        public unsafe bool Repeat
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return *((bool*)(8u + (uint)mp_Param)); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)(8u + (uint)mp_Param)) = value; }
        }
        [Description("Playback speed")]
        [Category("Playback Control")]
        public unsafe double Speed
        {
            get { return *(double*)(16u + (uint)mp_Param); }
            set { *(double*)(16u + (uint)mp_Param) = value; }
        }
        [Description("Current frame")]
        [Category("Playback Control")]
        public unsafe double Frame
        {
            get { return *(double*)(24u + (uint)mp_Param); }
            set { *(double*)(24u + (uint)mp_Param) = value; }
        }
        [Category("Playback Control")]
        [Description("Enable synchronizing?")]
        public unsafe bool Sync
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return *((bool*)(40u + (uint)mp_Param)); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)(40u + (uint)mp_Param)) = value; }
        }
        /// <summary>
        /// Read-only in the grid but writable from code. The constructor sets it to 30.
        /// </summary>
        [Description("FPS")]
        [Category("Playback Control")]
        [ReadOnly(true)]
        public unsafe double FPS
        {
            get { return *(double*)(32u + (uint)mp_Param); }
            set { *(double*)(32u + (uint)mp_Param) = value; }
        }
        [Browsable(false)]
        public unsafe HKCPlayrParam* Param
        {
            get { return mp_Param; }
        }
        public override string ToString()
        {
            return "Media Player Properties";
        }
        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>48 bytes: Repeat at 8, Speed, Frame and FPS at 16, 24 and 32, Sync at 40.</summary>
        public unsafe HKCPlayrProp()
        {
            // calloc zeroes all 48 bytes, so Repeat starts false and Frame starts at 0. The
            // following lines then set speed, frame rate and sync.
            mp_Param = (HKCPlayrParam*)Module1.calloc(1u, 0x30u);
            Speed = 1.0;
            FPS = 30.0;
            Sync = true;
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Released with free to match the calloc in the constructor, not with
                // Module1.delete.
                Module1.free(mp_Param);
                mp_Param = null;
            }
        }
    }
}
