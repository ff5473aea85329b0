using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AppFrame;
using cv;
using std;
using HKUtils;

/// <summary>
/// The dialog and tool state singletons with their native tables, and the native helpers the
/// other parts call. A state's first word holds the address of its table of handlers.
/// Helpers declared extern with no DllImport were linked into the original native code; a call
/// to one throws.
/// </summary>
internal partial class Module1
{
    [FixedAddressValueType]
    internal static unsafe HKCOGLProjector* Projector;

    [FixedAddressValueType]
    internal static unsafe HKCColorTable_GRAY* GrayColorTable;

    [FixedAddressValueType]
    internal static unsafe HKCStateCrop* CropState;

    [FixedAddressValueType]
    internal static unsafe HKCStatePaint* PaintState;

    [FixedAddressValueType]
    internal static unsafe HKCStateGC* GcState;

    [FixedAddressValueType]
    internal static unsafe HKCStateIdle* IdleState;

    [FixedAddressValueType]
    internal static unsafe HKCDlgState* InputDialogState;

    [FixedAddressValueType]
    internal static unsafe HKCDlgState* QrcDialogState;

    [FixedAddressValueType]
    internal static unsafe HKCDlgState* EditDialogState;

    [FixedAddressValueType]
    internal static unsafe HKCDlgState* CamDialogState;

    /// <summary>A native table of the given handlers, one 8-byte slot each.</summary>
    internal static unsafe int MakeStateTable(params IntPtr[] handlers)
    {
        IntPtr* table = (IntPtr*)Module1.@new((uint)(handlers.Length * 8));
        for (int i = 0; i < handlers.Length; i++)
        {
            table[i] = handlers[i];
        }
        return (int)table;
    }

    /// <summary>A 4-byte dialog state whose table's one slot is its dialog handler.</summary>
    internal static unsafe HKCDlgState* MakeDialogState(IntPtr onDialog)
    {
        HKCDlgState* state = (HKCDlgState*)Module1.@new(4U);
        *(int*)state = MakeStateTable(onDialog);
        return state;
    }

    internal static unsafe HKCDlgState* GetInputStateSingleton()
    {
        if (Module1.InputDialogState == null)
            Module1.InputDialogState = MakeDialogState((IntPtr)(delegate*<HKCStateInput*, object, HKCDialogArgs, void>)&InputStateOnDialog);
        return Module1.InputDialogState;
    }

    internal static unsafe HKCDlgState* GetQrcStateSingleton()
    {
        if (Module1.QrcDialogState == null)
            Module1.QrcDialogState = MakeDialogState((IntPtr)(delegate*<HKCStateQRC*, object, HKCDialogArgs, void>)&QrcStateOnDialog);
        return Module1.QrcDialogState;
    }

    internal static unsafe HKCDlgState* GetEditStateSingleton()
    {
        if (Module1.EditDialogState == null)
            Module1.EditDialogState = MakeDialogState((IntPtr)(delegate*<HKCStateEdit*, object, HKCDialogArgs, void>)&EditStateOnDialog);
        return Module1.EditDialogState;
    }

    internal static unsafe HKCDlgState* GetCamStateSingleton()
    {
        if (Module1.CamDialogState == null)
            Module1.CamDialogState = MakeDialogState((IntPtr)(delegate*<HKCStateCam*, object, HKCDialogArgs, void>)&CamStateOnDialog);
        return Module1.CamDialogState;
    }

    /// <summary>
    /// Tool state layout: table at 0, key-held flag at 4, key code at 8, modifiers at 12, the
    /// pressed mouse buttons at 16; the crop, paint and GC states keep their drag flag at 20, and
    /// the crop state the last picture pixel of its drag at 24 (x) and 28 (y).
    /// Table slots: key down, key up, mouse down, mouse move, mouse up, mouse wheel.
    /// </summary>
    internal static unsafe HKCToolState* InitToolState(HKCToolState* state, uint size, IntPtr mouseDown, IntPtr mouseMove, IntPtr mouseUp)
    {
        for (uint i = 4; i < size; i += 4)
        {
            *(int*)((byte*)state + i) = 0;
        }
        *(int*)state = MakeStateTable(
            (IntPtr)(delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, KeyEventArgs, void>)&ToolStateKeyDown,
            (IntPtr)(delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, KeyEventArgs, void>)&ToolStateKeyUp,
            mouseDown, mouseMove, mouseUp,
            (IntPtr)(delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&ToolStateNoOpMouse);
        return state;
    }

    internal static unsafe HKCStateIdle* GetDefaultStateSingleton()
    {
        if (Module1.IdleState == null)
        {
            HKCStateIdle* allocated = (HKCStateIdle*)Module1.@new(20U);
            Module1.IdleState = (HKCStateIdle*)InitToolState((HKCToolState*)allocated, 20U,
                (IntPtr)(delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&ToolStateMouseDown,
                (IntPtr)(delegate*<HKCStateIdle*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&IdleStateMouseMove,
                (IntPtr)(delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&ToolStateMouseUp);
        }
        return Module1.IdleState;
    }

    internal static unsafe HKCStateCrop* InitCropState(HKCStateCrop* state)
    {
        return (HKCStateCrop*)InitToolState((HKCToolState*)state, 32U,
            (IntPtr)(delegate*<HKCStateCrop*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&CropStateMouseDown,
            (IntPtr)(delegate*<HKCStateCrop*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&CropStateMouseMove,
            (IntPtr)(delegate*<HKCStateCrop*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&CropStateMouseUp);
    }

    internal static unsafe HKCStatePaint* InitPaintState(HKCStatePaint* state)
    {
        return (HKCStatePaint*)InitToolState((HKCToolState*)state, 24U,
            (IntPtr)(delegate*<HKCStatePaint*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&PaintStateMouseDown,
            (IntPtr)(delegate*<HKCStatePaint*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&PaintStateMouseMove,
            (IntPtr)(delegate*<HKCStatePaint*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&PaintStateMouseUp);
    }

    internal static unsafe HKCStateGC* InitGcState(HKCStateGC* state)
    {
        return (HKCStateGC*)InitToolState((HKCToolState*)state, 24U,
            (IntPtr)(delegate*<HKCStateGC*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&GcStateMouseDown,
            (IntPtr)(delegate*<HKCStateGC*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&GcStateMouseMove,
            (IntPtr)(delegate*<HKCStateGC*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)&GcStateMouseUp);
    }

    /// <summary>The shared press handler: adds the event's buttons to the pressed buttons at 16.</summary>
    internal static unsafe void ToolStateMouseDown(HKCToolState* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
    {
        *(int*)((byte*)state + 16) |= (int)e.Button;
    }

    /// <summary>The shared release handler: clears the released buttons at 16.</summary>
    internal static unsafe void ToolStateMouseUp(HKCToolState* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
    {
        *(int*)((byte*)state + 16) &= ~(int)e.Button;
    }

    /// <summary>Calls slot <paramref name="slot"/> of a tool state's table with a key event.</summary>
    internal static unsafe void CallToolState(HKCToolState* state, int slot, object sender, DalviRia.DalviRiaControl panel, KeyEventArgs e)
    {
        IntPtr* table = (IntPtr*)*(int*)state;
        ((delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, KeyEventArgs, void>)table[slot])(state, sender, panel, e);
    }

    /// <summary>Calls slot <paramref name="slot"/> of a tool state's table with a mouse event.</summary>
    internal static unsafe void CallToolState(HKCToolState* state, int slot, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e)
    {
        IntPtr* table = (IntPtr*)*(int*)state;
        ((delegate*<HKCToolState*, object, DalviRia.DalviRiaControl, MouseEventArgs, void>)table[slot])(state, sender, panel, e);
    }

    /// <summary>Placement delete: the storage belongs to its container, so nothing is freed.</summary>
    internal static unsafe void delete(void* p0, void* p1)
    {
    }

    /// <summary>
    /// Mat::release on the 32-bit header: the last reference (refcount at 12 of the block at 36)
    /// deallocates; the header is left empty.
    /// </summary>
    internal static unsafe void ReleaseMat(cv.Mat* a)
    {
        int u = *(int*)((byte*)a + 36);
        if (u != 0 && Module1.AtomicAdd((int*)(u + 12), -1) == 1)
        {
            Module1.DeallocateMat(a);
        }
        for (int offset = 8; offset <= 36; offset += 4)
        {
            *(int*)((byte*)a + offset) = 0;
        }
    }

    /// <summary>Mat's copy constructor: the header is copied and the data gains a reference.</summary>
    internal static unsafe cv.Mat* ConstructMat(cv.Mat* a, cv.Mat* b)
    {
        for (int offset = 0; offset < 56; offset += 4)
        {
            *(int*)((byte*)a + offset) = *(int*)((byte*)b + offset);
        }
        int u = *(int*)((byte*)a + 36);
        if (u != 0)
        {
            Module1.AtomicAdd((int*)(u + 12), 1);
        }
        *(int*)((byte*)a + 40) = (int)((byte*)a + 8);
        *(int*)((byte*)a + 44) = (int)((byte*)a + 48);
        return a;
    }

    /// <summary>
    /// QR code data: version at 0, width in modules at 4, level at 8, the code image at 96
    /// (one byte a cell, 0 dark and 255 light, PSize cells a module).
    /// </summary>
    internal static unsafe void ReleaseQRCData(AppFrame.HKCQRCData* a)
    {
        Module1.ReleaseMat((cv.Mat*)((byte*)a + 96));
        for (int offset = 0; offset < 96; offset += 4)
        {
            *(int*)((byte*)a + offset) = 0;
        }
    }

    [DllImport("libqrencode.so.4")]
    internal static extern unsafe void QRcode_free(QRcode* qrcode);

    internal static unsafe void fastFree(uint p0)
    {
        Module1.fastFree((void*)p0);
    }

    internal static extern unsafe HKCColorTable_GRAY* ConstructGrayColorTable(HKCColorTable_GRAY* a);
    internal static extern unsafe osg.ColorBytes* CopyColorBytesTagged(osg.ColorBytes* first, osg.ColorBytes* last, osg.ColorBytes* dest, std.ColorBytesAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void cul(std.ColorBytesVector* a);
    internal static extern unsafe void DestroyPatternMembers(AppFrame.HKCPattern* a);
    internal static extern unsafe void ReserveVector(std.PatternVector* a, uint count);
    internal static extern unsafe AppFrame.HKCPattern** AllocatePatternPointerArray(uint count, void* hint);
    internal static extern unsafe int* AllocateIntArray(uint count, void* hint);
    internal static extern unsafe Vector3* AllocateVector3Array(uint count, int hint);
    internal static extern unsafe void ReserveVector(std.IntVector* a, uint count);
    internal static extern unsafe void ReserveVector(std.MatVector* a, uint count);
    internal static extern unsafe void ReserveVector(std.CodeWordPointerVector* a, uint count);
    internal static extern unsafe void dgv(boost.ScopedHandleBase* a);
    internal static extern unsafe void ReserveVector(Vector3Vector* a, uint count);
    internal static extern unsafe Vector3* CopyVector3Tagged(Vector3* first, Vector3* last, Vector3* dest, Vector3Allocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe AppFrame.HKCModule** AllocateModuleArray(uint count, void* hint);
    internal static extern unsafe AppFrame.HKCRSBlock** AllocateRSBlockArray(uint count, void* hint);
    internal static extern unsafe void ConstructMat(cv.Mat* a);
    internal static extern unsafe void DestroyCodeWordMembers(AppFrame.HKCCodeWord* a);
    internal static extern unsafe void DestroyVertexRange(stored_vertex* first, stored_vertex* last, std.VertexAllocator* al, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void InitFlagVector(std.PatternVector* a);
    internal static extern unsafe void InitPointVector(std.PatternVector* a);
}

internal partial class Module1
{
    /// <summary>The frame a media shows: the Mat at offset 28 of a picture or movie block.</summary>
    internal static unsafe cv.Mat* GetMediaFrame(TelriTix.HKCMedia* media)
    {
        return (cv.Mat*)((byte*)media + 28);
    }
}
