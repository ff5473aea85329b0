using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace TelriTix
{
    /// <summary>Image loading colour: the imread flag stored at offset 28 of the image block.</summary>
    public enum HKEColorT
    {
        UNCHANGE = -1,
        GRAY_SCALE = 0,
        COLOR = 1
    }

    /// <summary>Texture filters, in OpenGL's order.</summary>
    public enum HKETexFltr
    {
        Nearest,
        Linear,
        Nearest_Mipmap_Nearest,
        Linear_Mipmap_Nearest,
        Nearest_Mipmap_Linear,
        Linear_Mipmap_Linear
    }

    public enum HKETexWrap
    {
        Clamp,
        Repeat,
        Clamp_to_Edge
    }

    public enum HKETexBlnd
    {
        Modulate,
        Decal,
        Blend,
        Replace
    }

    /// <summary>Base of the I/O parameter objects an I/O manager holds.</summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public abstract class HKCIOProp
    {
    }

    /// <summary>Base of the render parameter objects; subclasses free their native block on Dispose.</summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public abstract class HKCRndrProp
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
    }

    /// <summary>Base of a media item's properties: the media's native parameter block.</summary>
    [TypeConverter(typeof(SimpleTypeConverter))]
    public class HKCMediaProp : IDisposable
    {
        public override string ToString()
        {
            return "Media Parameters";
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
