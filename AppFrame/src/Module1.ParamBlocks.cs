using System;
using System.Runtime.InteropServices;

/// <summary>
/// Constructors of the native parameter blocks that the managed property classes wrap. Each
/// writes its defaults by byte offset, in the layout the accessors read.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// The 36-byte image I/O block: texture parameters at 4, the imread colour flag at 28 (COLOR),
    /// Normalize at 32 (off) and Center at 33 (on).
    /// </summary>
    internal static unsafe TelriTix.HKCIIOParam* InitImageIOParams(TelriTix.HKCIIOParam* a)
    {
        *(int*)a = 0;
        Module1.InitTextureParams((TelriTix.HKCTexParam*)((byte*)a + 4));
        *(int*)((byte*)a + 28) = (int)TelriTix.HKEColorT.COLOR;
        *(sbyte*)((byte*)a + 32) = 0;
        *(sbyte*)((byte*)a + 33) = 1;
        return a;
    }

    /// <summary>
    /// The 28-byte image render block: no blending, constant alpha 1, a clear background, no
    /// rectangle, line width 1 and an opaque red rectangle colour.
    /// </summary>
    internal static unsafe TelriTix.HKCIRndrParam* InitImageRenderParams(TelriTix.HKCIRndrParam* a)
    {
        *(int*)a = 0;
        *(sbyte*)((byte*)a + 4) = 0;
        *(float*)((byte*)a + 8) = 1f;
        Module1.SetRenderBackColor(a, 0, 0, 0, 0);
        *(sbyte*)((byte*)a + 16) = 0;
        *(float*)((byte*)a + 20) = 1f;
        Module1.SetRenderRectColor(a, 255, 0, 0, 255);
        return a;
    }

    /// <summary>
    /// The video I/O block: an image I/O block, then FOURCC MJPG at 36, 30 frames a second at 40,
    /// no frame size at 48 and colour frames at 56.
    /// </summary>
    internal static unsafe TelriTix.HKCVIOParam* InitVideoIOParams(TelriTix.HKCVIOParam* a)
    {
        Module1.InitImageIOParams((TelriTix.HKCIIOParam*)a);
        *Module1.GetVideoIOFourCC(a) = 0x47504A4D;
        *Module1.GetVideoIOFrameRate(a) = 30.0;
        *(int*)((byte*)a + 48) = 0;
        *(int*)((byte*)a + 52) = 0;
        *Module1.GetVideoIOIsColor(a) = true;
        return a;
    }

    /// <summary>
    /// The 964-byte application data: image data from 0, QR code data at 448, the pattern
    /// database at 836 (its index at 4 starting at -1) and 16 bytes at 948. Empty Mats and
    /// vectors are all-zero words.
    /// </summary>
    internal static unsafe AppFrame.HKCAppData* ConstructAppData(AppFrame.HKCAppData* a)
    {
        for (int i = 0; i < 964; i += 4)
        {
            *(int*)((byte*)a + i) = 0;
        }
        *(int*)((byte*)a + 836 + 4) = -1;
        return a;
    }
}
