/*
 * Exposes a native video I/O parameter block to property grids. HKCVIOProp keeps a pointer to a
 * struct obtained through Module1 and maps its codec, frame-rate, size and color fields to
 * categorized properties, whose getters and setters read and write the struct directly.
 * SimpleTypeConverter is attached to both property classes so they appear as expandable entries,
 * and ToString supplies their collapsed label. The pointer is set in the constructor and released
 * in Dispose(true).
 */
using TelriTix;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace TelriTix
{
    public class SimpleTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Forwards every conversion to ExpandableObjectConverter unchanged; being declared virtual
        /// rather than override, it hides the base method instead of replacing it.
        /// </summary>
        public virtual object ConvertTo(ITypeDescriptorContext context, 
            System.Globalization.CultureInfo culture, 
            object value, 
            Type destinationType)
        {
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCVIOProp : HKCIIOProp
    {
        /// <summary>
        /// Unmanaged block owned by this object; every property dereferences it.
        /// </summary>
        unsafe protected HKCVIOParam* mp_VParam;

        unsafe public HKCVIOProp()
        {
            // The block from Module1.@new is passed through InitVideoIOParams, and the pointer
            // that call returns is the one kept.
            mp_VParam = Module1.InitVideoIOParams((HKCVIOParam*)Module1.@new(0x3C));
        }

        [Category("Saving Info")]
        [Description("Video codec")]
        unsafe public int FOURCC
        {
            get { return mp_VParam->m_FourCC; }
            set { mp_VParam->m_FourCC = value; }
        }

        [Category("Saving Info")]
        [Description("Video FPS")]
        unsafe public double FPS
        {
            get { return mp_VParam->m_FrameRate; }
            set { mp_VParam->m_FrameRate = value; }
        }

        [Category("Saving Info")]
        [Description("Video frame size")]
        unsafe public Size Size
        {
            // Width and Height are written one after the other, not as one step.
            get { return new Size(mp_VParam->m_Width, mp_VParam->m_Height); }
            set
            {
                mp_VParam->m_Width = value.Width;
                mp_VParam->m_Height = value.Height;
            }
        }

        [Category("Video Saving Info")]
        [Description("Encoded color/grayscale frames")]
        unsafe public bool isColor
        {
            // U1 marshals the bool as a single byte on both get and set.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mp_VParam->m_IsColor; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { mp_VParam->m_IsColor = value; }
        }

        public override string ToString()
        {
            return "Video I/O Parameters";
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the true path frees the native block; the false path goes straight to the base
            // class.
            if (disposing)
            {
                unsafe
                {
                    Module1.delete(mp_VParam);
                    // Clearing the field records that the block has been released.
                    mp_VParam = null;
                }
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    [TypeConverter(typeof(SimpleTypeConverter))]
    public class VideoRenderProperties : HKCIRndrProp
    {
        public override string ToString()
        {
            return "Video Render Parameters";
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class holds no native state of its own, so both branches only forward the flag
            // to the base class.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
