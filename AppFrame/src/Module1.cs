/*
 * Declares native entry points for the Windows kernel, the C runtime, OpenCV-style matrix and
 * image calls, OpenGL and GLU, and QR encoding, along with value-type statics held at fixed
 * addresses. It also holds a managed halftoning pipeline that works on raw Image and
 * FrequencyContent blocks through byte offsets. allocateImage builds an image and setPixelProfile
 * fills its RGB bytes. lockImage derives grey only when a flag at offset 16 says grey is stale.
 * localFrequencyAnalysis then writes a per-pixel value into a FrequencyContent, and
 * structureAwareErrorDiffusion uses both to write black-or-white RGB into a destination image of
 * the same size. freeImage and freeFrequencyContent release the buffers, which come from this
 * module's calloc import. Two static tables, HalftoneWeights and FrequencyKernels, are built
 * lazily on first use and shared by every later call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps a value-type static at one address for the life of the app
    /// domain. A native pointer taken to this block therefore stays valid across garbage
    /// collections, which ordinary statics do not promise. The same holds for every other static
    /// marked this way below.
    /// </summary>
    [FixedAddressValueType]
    internal static n.NativeHandleBlock PrimaryBuffer;

    [FixedAddressValueType]
    internal static n.NativeHandleBlock SecondaryBuffer;

    [FixedAddressValueType]
    internal static n.NativeHandleBlock TertiaryBuffer;

    [FixedAddressValueType]
    internal static n.NativeHandleBlock QuaternaryBuffer;

    [FixedAddressValueType]
    internal static n.NativeHandleBlock QuinaryBuffer;

    /// <summary>
    /// Each of the five control blocks, like the five handle blocks above, has its own fixed slot.
    /// Code that hands their addresses to native calls can keep those addresses for as long as the
    /// app domain lives.
    /// </summary>
    [FixedAddressValueType]
    internal static n.NativeControlBlock PrimaryControl;

    [FixedAddressValueType]
    internal static n.NativeControlBlock SecondaryControl;

    [FixedAddressValueType]
    internal static n.NativeControlBlock TertiaryControl;

    [FixedAddressValueType]
    internal static n.NativeControlBlock QuaternaryControl;

    [FixedAddressValueType]
    internal static n.NativeControlBlock QuinaryControl;

    /// <summary>
    /// A fixed address lets native code write this counter through a pointer, and managed code
    /// reading the field sees the same storage directly, with no copy to sync.
    /// </summary>
    [FixedAddressValueType]
    internal static int ProgressCountA;

    [FixedAddressValueType]
    internal static o.Progress.State ProgressStateA;

    [FixedAddressValueType]
    internal static bool ProgressFlag;

    [FixedAddressValueType]
    internal static o.Progress.State ProgressStateB;

    [FixedAddressValueType]
    internal static int ProgressCountB;

    [FixedAddressValueType]
    internal static o.Progress.State ProgressStateC;

    [FixedAddressValueType]
    internal static o.Progress.State ProgressStateD;

    /// <summary>
    /// Holds an entry count for the table bounded by the two function-pointer statics below. The
    /// count and the two bounds are separate fields, so code that changes one has to keep the
    /// others in step.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// A pointer to an array of parameterless function pointers, so adding 1 to it advances by one
    /// pointer width, not by one byte.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// The end bound of the same function-pointer array; the distance from the begin pointer, in
    /// pointer widths, is the span the entries occupy.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static unsafe void* ExitTablePointer;

    [FixedAddressValueType]
    internal static int ExitTableFlag;

    /// <summary>
    /// Winapi picks the platform default convention, StdCall on Windows. The ReliabilityContract
    /// declares that the call succeeds without corrupting state, so the runtime allows it inside
    /// constrained execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", CallingConvention = CallingConvention.Winapi)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Uses Cdecl, unlike the Winapi kernel imports beside it, because the declaration binds to the
    /// C runtime DLL; the caller pops the arguments, and here there are none.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// EncodePointer and DecodePointer are inverses within one process: a value passed through
    /// EncodePointer is only usable again after DecodePointer. Storing an encoded value and calling
    /// it without decoding jumps to the wrong address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", CallingConvention = CallingConvention.Winapi)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// Under ThisCall the first pointer goes to the callee as the instance pointer and the
    /// remaining arguments go on the stack. A declaration whose convention differs from the
    /// export's leaves the stack unbalanced. SuppressUnmanagedCodeSecurity skips the per-call
    /// permission stack walk.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gjh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OrphanAll(std._Container_base0* p0);

    /// <summary>
    /// Each array and rectangle argument crosses as a raw pointer. Whatever it points to has to
    /// stay alive and unmoved for the whole call, so managed data must be pinned or kept on the
    /// stack. The two trailing ints are passed by value.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gji", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void grabCut(cv._InputArray* p0, cv._OutputArray* p1, cv.IntRect* p2, cv._OutputArray* p3, cv._OutputArray* p4, int p5, int p6);

    /// <summary>
    /// With no EntryPoint, the runtime looks the export up under the method name itself, gjj;
    /// renaming the C# method therefore changes which symbol is bound.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gjj(cv.MatExpr* p0, cv.Mat* p1, cv.Scalar* p2);

    /// <summary>
    /// Under ThisCall with a single parameter, the only argument is the instance pointer; there is
    /// nothing on the stack for the callee to pop.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjk(cv.Exception* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjl(sbyte* p0);

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and returns p0; unlike a plain copy, the two ranges may
    /// overlap. The size is a uint, so a negative int cast to it becomes a very large count.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjm(sbyte* p0);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the method name, and that bare name, new, is
    /// the export the runtime looks up.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Two gjn overloads bind the same export under ThisCall. C# picks one by the type of p1, a
    /// pointer to byte pointers or an exception pointer, and the native symbol receives whichever
    /// pointer is passed.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* gjn(std.exception* p0, sbyte** p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjo(std.exception* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* gjn(std.exception* p0, std.exception* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// StdCall means the callee pops its two arguments, unlike the Cdecl helpers just above, where
    /// the caller does.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Under ThisCall, p0 is the instance pointer and the return has the same type. The three
    /// ByteString pointers must point to live objects for the duration of the call.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Exception* gjp(cv.Exception* p0, int p1, std.ByteString* p2, std.ByteString* p3, std.ByteString* p4, int p5);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjq(cv.Exception* p0);

    /// <summary>
    /// The C# name differs from the export gjr. Under ThisCall, p0 is the instance pointer and the
    /// call returns a pointer of the same type.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gjr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv._OutputArray* ConstructOutputArray(cv._OutputArray* p0, cv.Mat* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.IntRect* gjs(cv.IntRect* p0, cv._InputArray* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjt(cv._OutputArray* p0, cv._OutputArray* p1, cv._OutputArray* p2, int p3, int p4, cv.IntOffset* p5);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gju(cv.MatExpr* p0, cv.Mat* p1, double p2);

    /// <summary>
    /// This CopyMatTo and the three-argument overload further down both bind the export gjv. C#
    /// chooses by argument count, and the export receives either two or three pointers depending on
    /// which one is called.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gjv", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyMatTo(cv.Mat* p0, cv._OutputArray* p1);

    /// <summary>
    /// This has the same parameter types as ConstructOutputArray but binds a different export, gwd.
    /// C# cannot have two methods with one name and one signature, so the two need distinct names.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gwd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv._OutputArray* ConstructInputOutputArray(cv._OutputArray* p0, cv.Mat* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gjw(cv.Mat* p0, cv.Mat* p1);

    /// <summary>
    /// Binds ccu in a different DLL file from most neighbours; the runtime loads each named file on
    /// first call and resolves the export there. The other ConstructMat overload binds ccu in the
    /// main file, and C# picks between them by parameter types.
    /// </summary>
    [DllImport("IPP2019_X86/opencv_world440_x86.dll", EntryPoint = "ccu", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* ConstructMat(cv.Mat* p0, cv.Mat* p1, cv.IntRect* p2);

    /// <summary>
    /// ConstructInputArray has two overloads on the export cda, one taking a Mat pointer and one
    /// taking a double pointer; the compiler selects by the type of the second argument.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "cda", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv._InputArray* ConstructInputArray(cv._InputArray* p0, cv.Mat* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int gjx(cv._InputArray* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gjy(cv.MatExpr* p0, cv.Mat* p1, double p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv._OutputArray* gjz();

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* gka(cv.Mat* p0, cv._InputArray* p1, cv._InputArray* p2);

    /// <summary>
    /// Takes an untyped pointer, so nothing at the boundary checks what kind of object is passed.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkb(void* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "cdg", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CreateMat(cv.Mat* p0, int p1, int* p2, int p3);

    /// <summary>
    /// Takes the counter's address, so the callee updates the integer in place; the int argument is
    /// the amount passed alongside it.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gkc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtomicAdd(int* p0, int p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gkd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeallocateMat(cv.Mat* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gke", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void fastFree(void* p0);

    /// <summary>
    /// The bool travels as a single byte, 0 or 1, because of MarshalAs U1, instead of the default
    /// 4-byte Windows BOOL.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "ccu", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* ConstructMat(cv.Mat* p0, CvMat* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkf(cv.Mat* p0, cv._OutputArray* p1, int p2, double p3, double p4);

    /// <summary>
    /// The native GaussianBlur takes pointers to array wrappers. The float[] calls in
    /// localFrequencyAnalysis carry different argument types, so C# resolves them to a different
    /// overload and never to this import.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gkg", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GaussianBlur(cv._InputArray* p0, cv._OutputArray* p1, cv.IntSize* p2, double p3, double p4, int p5);

    /// <summary>
    /// The halftoning functions below carry no DllImport: they were native code linked into this
    /// assembly, and are written here in C#.
    /// </summary>
    internal static unsafe void freeFrequencyContent(FrequencyContent* content)
    {
        // The data pointer sits at byte offset 8 as a 32-bit value, after the width at 0 and the
        // height at 4, matching what allocateFrequencyContent writes. After release all three
        // fields are zeroed, so a reused header reports a 0 by 0 size and a zero pointer instead
        // of the freed address.
        Module1.free((void*)*(int*)((byte*)content + 8));
        *(int*)content = 0;
        *(int*)((byte*)content + 4) = 0;
        *(int*)((byte*)content + 8) = 0;
    }

    internal static unsafe void freeImage(Image* image)
    {
        // Offset 8 holds the RGB byte buffer and offset 12 the float grey buffer. They are two
        // separate calloc blocks from allocateImage, so each needs its own release.
        Module1.free((void*)*(int*)((byte*)image + 8));
        Module1.free((void*)*(int*)((byte*)image + 12));
        // Zeroes the five 4-byte fields at offsets 0, 4, 8, 12 and 16: width, height, both
        // pointers and the grey-valid flag. A released image then reads as empty and not yet
        // converted.
        for (int offset = 0; offset < 20; offset += 4)
        {
            *(int*)((byte*)image + offset) = 0;
        }
    }

    /// <summary>
    /// x and y are the pixel coordinates. getRed does no bounds checking, so callers must
    /// keep them inside the allocated size.
    /// </summary>
    internal static unsafe byte getRed(Image* image, int x, int y)
    {
        // Pixels are packed three bytes each, row after row, with the width at offset 0 as the row
        // length. Red is the first byte of a triple, as setPixelProfile writes it. Example: width
        // 4, x 1, y 2 gives (2 * 4 + 1) * 3 = 27, so red is byte 27, green 28 and blue 29.
        return *((byte*)*(int*)((byte*)image + 8) + (y * *(int*)image + x) * 3);
    }

    /// <summary>
    /// Converts source to black and white in destination's RGB buffer, row by row, with the
    /// per-pixel values in analysis steering both threshold and weights. After the pass the
    /// destination's flag at offset 16 is cleared, because its RGB was just rewritten and its grey
    /// buffer no longer matches.
    /// </summary>
    internal static unsafe void structureAwareErrorDiffusion(Image* source, FrequencyContent* analysis, Image* destination)
    {
        // The weight table is built once and then shared. Two threads arriving together may both
        // build it, but each assigns an equal, fully built array, so the pass reads the same
        // weights either way.
        if (Module1.HalftoneWeights == null)
            Module1.readyLookupTables();
        // Offset 16 is zero whenever the RGB bytes changed since the last grey conversion:
        // allocateImage and setPixelProfile clear it and lockImage sets it. Grey is therefore
        // recomputed only when stale.
        if (*(int*)((byte*)source + 16) == 0)
            Module1.lockImage(source);
        // Only the source header gives the size. The analysis and destination buffers are indexed
        // with the same width and height, so both must hold at least width * height entries, and
        // the destination three bytes per pixel.
        int width = *(int*)source;
        int height = *(int*)((byte*)source + 4);
        float* grey = (float*)*(int*)((byte*)source + 12);
        float* frequency = (float*)*(int*)((byte*)analysis + 8);
        byte* result = (byte*)*(int*)((byte*)destination + 8);
        // work absorbs the diffused error while grey stays as it was, because the threshold and
        // the weight row below are taken from the original tone, not the error-shifted value.
        float[] work = new float[width * height];
        for (int i = 0; i < work.Length; i++)
            work[i] = grey[i];
        // The four per-pixel weights are reused across the loops. The stackalloc sits outside them
        // because a stackalloc inside a loop would take new stack space on every iteration until
        // the method returns.
        float* weight = stackalloc float[4];
        for (int y = 0; y < height; y++)
        {
            // Serpentine: even rows run left to right, odd rows back.
            int dir = (y & 1) == 0 ? 1 : -1;
            for (int k = 0; k < width; k++)
            {
                // k counts pixels visited in the row, and x maps it to a column so that on odd
                // rows k 0 is column width - 1. With width 5, an odd row visits x 4, 3, 2, 1, 0.
                int x = dir > 0 ? k : width - 1 - k;
                int i = y * width + x;
                // f is used both as the gain on the threshold and as the blend factor between two
                // weight rows, so values between 0 and 1 keep the blend between those rows.
                float f = frequency[i];
                // Threshold modulation (Eschbach and Knox) grows with the local frequency: it
                // sharpens structure without changing the diffused total.
                float threshold = 127.5f - f * (grey[i] - 127.5f);
                // With f 0 the threshold is 127.5. With grey 200 and f 0.5 it falls to 127.5 - 0.5
                // * 72.5 = 91.25, and with grey 60 and f 0.5 it rises to 161.25. Light pixels in
                // busy areas therefore turn white more readily, and dark ones black.
                byte value = work[i] >= threshold ? (byte)255 : (byte)0;
                // error is what the choice missed: work 200 set to 255 gives -55, and work 100 set
                // to 0 gives 100. This amount is what is split among the neighbours not yet
                // visited.
                float error = work[i] - value;
                // The row index rounds the original grey half up and clamps it to 0..255, so 200.4
                // uses row 200 and 200.5 uses row 201. A tone of -3 becomes (int)(-2.5) = -2 and
                // then 0. Row 256 is reached only through the fixed offset 1024.
                int level = System.Math.Max(0, System.Math.Min(255, (int)(grey[i] + 0.5f)));
                for (int t = 0; t < 4; t++)
                    weight[t] = (1f - f) * Module1.HalftoneWeights[level * 4 + t] + f * Module1.HalftoneWeights[1024 + t];
                // ahead and behind are judged in scan direction, so they swap sides on odd rows.
                // They are tested against the row's own edges rather than against the index i, so
                // no error wraps into the far end of a neighbouring row.
                bool ahead = x + dir >= 0 && x + dir < width;
                bool behind = x - dir >= 0 && x - dir < width;
                // A share whose neighbour lies outside the image is not applied and not
                // redirected, so at the borders less than the full error moves on.
                if (ahead)
                    work[i + dir] += error * weight[0];
                // On the last row nothing is pushed downward, and only the same-row share is
                // applied.
                if (y + 1 < height)
                {
                    if (behind)
                        work[i + width - dir] += error * weight[1];
                    // i + width is the pixel directly below; it exists here because y + 1 < height
                    // was just checked.
                    work[i + width] += error * weight[2];
                    if (ahead)
                        work[i + width + dir] += error * weight[3];
                }
                // All three bytes receive the same 0 or 255, so the destination stays a
                // three-byte-per-pixel image that looks grey.
                result[i * 3] = value;
                result[i * 3 + 1] = value;
                result[i * 3 + 2] = value;
            }
        }
        *(int*)((byte*)destination + 16) = 0;
    }

    /// <summary>
    /// Fills the float grey buffer from the RGB bytes with weights 0.299, 0.587 and 0.114. These
    /// sum to 1, so white (255, 255, 255) maps to about 255 and pure red to 76.245. It then sets
    /// the flag at offset 16, so later callers skip the conversion until the RGB bytes change.
    /// </summary>
    internal static unsafe void lockImage(Image* image)
    {
        // count covers every pixel, so the RGB buffer is read across 3 * count bytes and the grey
        // buffer across count floats, the sizes allocateImage reserves.
        int count = *(int*)image * *(int*)((byte*)image + 4);
        byte* rgb = (byte*)*(int*)((byte*)image + 8);
        float* grey = (float*)*(int*)((byte*)image + 12);
        for (int i = 0; i < count; i++)
            grey[i] = 0.299f * rgb[i * 3] + 0.587f * rgb[i * 3 + 1] + 0.114f * rgb[i * 3 + 2];
        *(int*)((byte*)image + 16) = 1;
    }

    /// <summary>
    /// Writes one pixel's triple at the offset getRed reads, red first, and clears the grey-valid
    /// flag. The next lockImage, or the conversion that the analysis and diffusion routines
    /// trigger, then recomputes grey for the whole image. x and y must lie inside the image.
    /// </summary>
    internal static unsafe void setPixelProfile(Image* image, int x, int y, byte red, byte green, byte blue)
    {
        byte* pixel = (byte*)*(int*)((byte*)image + 8) + (y * *(int*)image + x) * 3;
        pixel[0] = red;
        pixel[1] = green;
        pixel[2] = blue;
        *(int*)((byte*)image + 16) = 0;
    }

    /// <summary>
    /// Returns CvScalar by value, so the caller needs no output buffer. p0 is untyped and accepts
    /// any array header pointer.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CvScalar cvGet2D(void* p0, int p1, int p2);

    /// <summary>
    /// Allocates a zero-filled RGB buffer of 3 bytes per pixel and a float grey buffer of 4 bytes
    /// per pixel, then writes the five header fields with the grey flag at 0. Example: 640 by 480
    /// gives 307200 pixels, 921600 RGB bytes and 1228800 grey bytes. Both pointers go into 32-bit
    /// fields, so the layout assumes 4-byte pointers.
    /// </summary>
    internal static unsafe void allocateImage(int width, int height, Image* image)
    {
        void* rgb = Module1.calloc((uint)(width * height), 3u);
        void* grey = Module1.calloc((uint)(width * height), 4u);
        // If either allocation fails, both are released, one of them possibly null, and the
        // exception is thrown before the header is written. The image therefore keeps its earlier
        // contents, and no half-built image escapes.
        if (rgb == null || grey == null)
        {
            Module1.free(rgb);
            Module1.free(grey);
            throw new System.OutOfMemoryException("allocateImage");
        }
        *(int*)image = width;
        *(int*)((byte*)image + 4) = height;
        *(int*)((byte*)image + 8) = (int)rgb;
        *(int*)((byte*)image + 12) = (int)grey;
        *(int*)((byte*)image + 16) = 0;
    }

    /// <summary>
    /// Builds the 257 rows of four weights in a local array and only then stores it in
    /// HalftoneWeights. A reader that sees a non-null table never sees one that is partly filled.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static void readyLookupTables()
    {
        // Per grey level the weights ahead, below-behind, below and below-ahead: from (13, 0, 5, 0)
        // / 18 at black and white (Ostromoukhov's end values) to Floyd and Steinberg's (7, 3, 5, 1)
        // / 16 at mid-grey; entry 256 is Floyd and Steinberg's, used where the frequency is high.
        float[] weights = new float[257 * 4];
        // level runs to 256 inclusive: 257 rows of 4 fill the 1028 floats exactly, and row 256
        // starts at index 1024.
        for (int level = 0; level <= 256; level++)
        {
            // tone is 0 at both ends of the scale and rises toward 1 in the middle. Levels 0 and
            // 255 give 0, 64 gives about 0.502, and 127 and 128 both give 127/127.5, about 0.996.
            // The table is symmetric about mid-grey, and only row 256 reaches exactly 1.
            float tone = level == 256 ? 1f : System.Math.Min(level, 255 - level) / 127.5f;
            // The four numerators 13 - 6t, 3t, 5 and t add up to 18 - 2t, so dividing by sum makes
            // every row total 1. At t 0.5, sum is 17 and the row is 10/17, 1.5/17, 5/17 and
            // 0.5/17.
            float sum = 18f - 2f * tone;
            weights[level * 4] = (13f - 6f * tone) / sum;
            weights[level * 4 + 1] = 3f * tone / sum;
            // The straight-below weight keeps numerator 5 at every tone and only its divisor
            // moves, from 5/18, about 0.278, at the ends to 5/16 = 0.3125 in row 256.
            weights[level * 4 + 2] = 5f / sum;
            weights[level * 4 + 3] = tone / sum;
        }
        Module1.HalftoneWeights = weights;
    }

    /// <summary>
    /// Output goes into content, which should come from allocateFrequencyContent with dimensions
    /// fitting width and height.
    /// </summary>
    internal static unsafe void localFrequencyAnalysis(Image* source, int width, int height, FrequencyContent* content)
    {
        // The kernels are readied, and the source's grey refreshed if its RGB changed, before
        // anything is read. width and height are the caller's and are not compared with the source
        // header, so they must not exceed the source's size.
        if (Module1.FrequencyKernels == null)
            Module1.readyFrequencyAnalysis();
        if (*(int*)((byte*)source + 16) == 0)
            Module1.lockImage(source);
        float* grey = (float*)*(int*)((byte*)source + 12);
        // The grey floats are copied into a managed array so they can go to the float[] blur
        // overload.
        float[] image = new float[width * height];
        for (int i = 0; i < image.Length; i++)
            image[i] = grey[i];
        // Two bands: the detail finer than sigma 1 and the one between sigma 1 and 4; each one's
        // energy is pooled over sigma 2, and the fine band's share of both is the frequency.
        float[] fine = Module1.GaussianBlur(image, width, height, Module1.FrequencyKernels[0]);
        // coarse is blurred from the original image, not from fine, so both blurs start from the
        // same input.
        float[] coarse = Module1.GaussianBlur(image, width, height, Module1.FrequencyKernels[1]);
        float[] high = new float[image.Length];
        float[] low = new float[image.Length];
        for (int i = 0; i < image.Length; i++)
        {
            // Squaring drops the sign and turns each difference into an energy: a pixel 10 above
            // its fine blur gives high 100, and one 10 below gives the same.
            high[i] = (image[i] - fine[i]) * (image[i] - fine[i]);
            low[i] = (fine[i] - coarse[i]) * (fine[i] - coarse[i]);
        }
        // Both energies are pooled with the third kernel after squaring, so the ratio below
        // compares local averages of energy rather than single pixels.
        high = Module1.GaussianBlur(high, width, height, Module1.FrequencyKernels[2]);
        low = Module1.GaussianBlur(low, width, height, Module1.FrequencyKernels[2]);
        // Results go to content's float buffer at offset 8, width * height entries. content's own
        // width and height fields are not read, so that buffer must be at least this large.
        float* frequency = (float*)*(int*)((byte*)content + 8);
        // The constant 4 keeps the denominator positive in flat areas. High 0 and low 0 give 0,
        // high 12 and low 0 give 0.75, and high 12 and low 12 give 12/28, about 0.43. With
        // non-negative energies the value stays below 1.
        for (int i = 0; i < image.Length; i++)
            frequency[i] = high[i] / (high[i] + low[i] + 4f);
    }

    /// <summary>
    /// Allocates one zero-filled float per pixel and records width, height and the buffer in the
    /// three-field layout freeFrequencyContent clears. On failure it throws before touching
    /// content, so the header keeps its old values.
    /// </summary>
    internal static unsafe void allocateFrequencyContent(int width, int height, FrequencyContent* content)
    {
        void* data = Module1.calloc((uint)(width * height), 4u);
        if (data == null)
            throw new System.OutOfMemoryException("allocateFrequencyContent");
        *(int*)content = width;
        *(int*)((byte*)content + 4) = height;
        *(int*)((byte*)content + 8) = (int)data;
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static void readyFrequencyAnalysis()
    {
        // localFrequencyAnalysis reads the kernels by position 0, 1 and 2, so reordering this
        // array changes which blur forms which band. The arguments run 1.0, 4.0, 2.0 and are
        // deliberately not ascending.
        Module1.FrequencyKernels = new float[][] { Module1.GaussianKernel(1.0), Module1.GaussianKernel(4.0), Module1.GaussianKernel(2.0) };
    }

    /// <summary>
    /// freeImage and freeFrequencyContent release through this import the blocks that this module's
    /// calloc handed out. Allocation and release therefore go through the same library.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    /// <summary>
    /// The two gkh overloads share one export and differ only in their parameter types, three ints
    /// or a size pointer plus an int. C# picks one by argument types.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gkh(cv.MatExpr* p0, int p1, int p2, int p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gki(cv._InputArray* p0, cv._OutputArray* p1, int p2, int p3);

    /// <summary>
    /// Unlike calloc, malloc leaves the returned bytes unset, and a null return means the request
    /// failed.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(uint p0);

    /// <summary>
    /// Besides 2.5 giving 2, -2.5 gives -2 and 3.5 gives 4. Values not on a half round to the
    /// nearest integer, so 2.6 gives 3 and -2.6 gives -3.
    /// </summary>
    internal static int cvRound(double value)
    {
        // Halves go to the even neighbour, as the SSE2 conversion cvRound uses: 2.5 gives 2.
        return (int)System.Math.Round(value);
    }

    /// <summary>
    /// Zero-fills count times size bytes. allocateImage relies on this for its initial black RGB
    /// and zero grey, and allocateFrequencyContent for its zero frequencies.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* calloc(uint p0, uint p1);

    /// <summary>
    /// Under ThisCall, p0 is the instance pointer and p1 is passed on the stack; the C# name
    /// differs from the export gkj.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gkj", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SwapAll(std._Container_base0* p0, std._Container_base0* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkk(cv.Mat* p0, uint p1, cv.Mat* p2, uint p3, int* p4, uint p5);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double gkl(cv._InputArray* p0, cv._OutputArray* p1, double p2, double p3, int p4);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Scalar* gkm(cv.Scalar* p0, cv._InputArray* p1, cv._InputArray* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkn(cv._InputArray* p0, cv._InputArray* p1, cv._OutputArray* p2, double p3, int p4);

    /// <summary>
    /// Three gko overloads bind the one export gko. The compiler picks among them by argument
    /// types, and the native symbol receives whichever pointers are passed.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gko(cv.MatExpr* p0, cv.Mat* p1, cv.Mat* p2);

    /// <summary>
    /// The two gkp overloads differ in argument order, a double before the Mat or after it, and C#
    /// resolves them by the types at each position.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gkp(cv.MatExpr* p0, double p1, cv.Mat* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gko(cv.MatExpr* p0, cv.MatExpr* p1, cv.Scalar* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkq(cv._InputArray* p0, cv._InputArray* p1, cv._OutputArray* p2, cv._InputArray* p3, int p4);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Scalar* gkr(cv.Scalar* p0, cv._InputArray* p1);

    /// <summary>
    /// Under ThisCall the Mat pointer is the instance; the expression, the array and the double
    /// follow on the stack.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gks(cv.Mat* p0, cv.MatExpr* p1, cv._InputArray* p2, double p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkt(cv._InputArray* p0, cv._InputArray* p1, cv._OutputArray* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gkh(cv.MatExpr* p0, cv.IntSize* p1, int p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gjv", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyMatTo(cv.Mat* p0, cv._OutputArray* p1, cv._InputArray* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gkp(cv.MatExpr* p0, cv.Mat* p1, double p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gko(cv.MatExpr* p0, cv.MatExpr* p1, cv.MatExpr* p2);

    /// <summary>
    /// Like gko, the two gku overloads share one export and are told apart only by parameter types,
    /// Mat and Mat or Scalar and Mat.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gku(cv.MatExpr* p0, cv.Mat* p1, cv.Mat* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gkv(cv.MatExpr* p0, cv.MatExpr* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gkw(cv.MatExpr* p0, cv.Mat* p1, double p2);

    /// <summary>
    /// Has the same parameter shape as the GaussianBlur import but binds a different export, gkx,
    /// so the two are not interchangeable despite matching signatures.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkx(cv._InputArray* p0, cv._OutputArray* p1, cv.IntSize* p2, double p3, double p4, int p5);

    /// <summary>
    /// The two gky overloads bind one export; this one passes a da pointer first, while the later
    /// overload passes a Mat, a uint and an output array.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gky(std.da* p0, cv._OutputArray* p1);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gkz(cv._InputArray* p0, cv._InputArray* p1, cv._OutputArray* p2, int p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gla(cv.Mat* p0, std.da* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glb(cv.fr* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* glc(uint p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _IplImage* gld(cv.Mat* p0, _IplImage* p1);

    /// <summary>
    /// CvPoint and CvScalar travel by value, so the corners and colour are copied into the call. p0
    /// is untyped and takes any image header.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvRectangle(void* p0, CvPoint p1, CvPoint p2, CvScalar p3, int p4, int p5, int p6);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvSetZero(void* p0);

    /// <summary>
    /// The third pointer is the mask argument; passing null copies every element.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvCopy(void* p0, void* p1, void* p2);

    /// <summary>
    /// Takes the address of the image pointer rather than the pointer, so the callee can reach the
    /// caller's own variable.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvReleaseImage(_IplImage** p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvSplit(void* p0, void* p1, void* p2, void* p3, void* p4);

    /// <summary>
    /// Returns a new image header whose lifetime is separate from the source's, so each clone is
    /// released separately.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _IplImage* cvCloneImage(_IplImage* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvCvtColor(void* p0, void* p1, int p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvSet(void* p0, CvScalar p1, void* p2);

    /// <summary>
    /// Returns CvSize by value; no output struct is needed.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CvSize cvGetSize(void* p0);

    /// <summary>
    /// Returns the average as a CvScalar by value. The second pointer is a mask, and null averages
    /// the whole array.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CvScalar cvAvg(void* p0, void* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvDiv(void* p0, void* p1, void* p2, double p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvAdd(void* p0, void* p1, void* p2, void* p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvAddS(void* p0, CvScalar p1, void* p2, void* p3);

    /// <summary>
    /// Computes dst = src1 * alpha + src2 * beta + gamma per element. Example: alpha 0.5, beta 0.5,
    /// gamma 0 turns 100 and 200 into 150.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvAddWeighted(void* p0, double p1, void* p2, double p3, double p4, void* p5);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvSmooth(void* p0, void* p1, int p2, int p3, int p4, double p5, double p6);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvMul(void* p0, void* p1, void* p2, double p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvPow(void* p0, void* p1, double p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvResize(void* p0, void* p1, int p2);

    /// <summary>
    /// Computes dst = src * scale + shift. Example: scale 2, shift 10 turns 50 into 110. On 8-bit
    /// data, results above 255 saturate at 255.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cvConvertScale(void* p0, void* p1, double p2, double p3);

    /// <summary>
    /// Takes a size, a depth code and a channel count, and returns a new header pointer that must
    /// be released through cvReleaseImage.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _IplImage* cvCreateImage(CvSize p0, int p1, int p2);

    /// <summary>
    /// Maps window coordinates back to object coordinates using two 16-double matrices and a 4-int
    /// viewport. The three output doubles are written through p6 to p8, and the return is nonzero
    /// on success.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int gluUnProject(double p0, double p1, double p2, double* p3, double* p4, int* p5, double* p6, double* p7, double* p8);

    /// <summary>
    /// The pixel buffer must hold every row including padding. With the default pack alignment of
    /// 4, a 2-pixel RGB row of 6 bytes is padded to 8, so 3 rows need 24 bytes, not 18.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glReadPixels(int p0, int p1, int p2, int p3, uint p4, uint p5, void* p6);

    /// <summary>
    /// Writes as many doubles as the queried name yields, 16 for a matrix, so p1 must point to
    /// space that large.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glGetDoublev(uint p0, double* p1);

    /// <summary>
    /// Writes as many ints as the queried name yields; a viewport query fills 4.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glGetIntegerv(uint p0, int* p1);

    /// <summary>
    /// The inverse of gluUnProject: it maps object coordinates to window coordinates with the same
    /// matrix and viewport layout, and writes the results through the last three pointers.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int gluProject(double p0, double p1, double p2, double* p3, double* p4, int* p5, double* p6, double* p7, double* p8);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int _purecall();

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* gle(cv.Mat* p0, cv.Mat* p1, int p2, int p3, int* p4);

    /// <summary>
    /// Restores the attribute group saved by the matching glPushAttrib below. Every push needs
    /// exactly one pop, and all these gl calls need a current context on the calling thread.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glPopAttrib();

    /// <summary>
    /// The factors only take effect while blending is switched on through glEnable.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glBlendFunc(uint p0, uint p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glDisable(uint p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glEnable(uint p0);

    /// <summary>
    /// p0 is a bit mask selecting which attribute groups are saved until the matching glPopAttrib.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glPushAttrib(uint p0);

    /// <summary>
    /// Under ThisCall, p0 is the writer instance being set up. Each one built here needs a
    /// DestroyVideoWriter call on the same pointer before its memory is reused.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "glf", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.VideoWriter* ConstructVideoWriter(cv.VideoWriter* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "glg", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyVideoWriter(cv.VideoWriter* p0);

    /// <summary>
    /// This overload and the later one without the int both bind the export glh. The native side
    /// receives either one or two arguments depending on which overload is called.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "glh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.VideoCapture* ConstructVideoCapture(cv.VideoCapture* p0, int p1);

    /// <summary>
    /// The second ConstructInputArray overload passes a double pointer on the same export, so the
    /// callee reads whatever memory that pointer addresses.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "cda", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv._InputArray* ConstructInputArray(cv._InputArray* p0, double* p1);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* gli(cv.Mat* p0, cv.Mat* p1, int p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* gku(cv.MatExpr* p0, cv.Scalar* p1, cv.Mat* p2);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glj(cv._InputArray* p0, cv._OutputArray* p1, double p2, double p3, int p4, int p5, cv._InputArray* p6);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glk(std.ByteString* p0, cv._InputArray* p1);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gll(std.ByteString* p0, int p1);

    /// <summary>
    /// The trailing bool travels as one byte through MarshalAs U1, not as a 4-byte value.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glm(cv._InputArray* p0, cv._OutputArray* p1, double p2, double p3, int p4, [MarshalAs(UnmanagedType.U1)] bool p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* gln(uint p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glo(cv._InputArray* p0, cv._OutputArray* p1, cv._InputArray* p2, cv.IntOffset* p3, int p4, int p5, cv.Scalar* p6);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.MatExpr* glp(cv.MatExpr* p0, cv.IntSize* p1, int p2);

    [DllImport("libhkstub.so", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void QRspec_getEccSpec(int p0, QRecLevel p1, int* p2);

    /// <summary>
    /// The text goes in as a byte pointer, so the caller supplies a null-terminated byte buffer. A
    /// null return signals that encoding failed.
    /// </summary>
    [DllImport("libqrencode.so.4", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe QRcode* QRcode_encodeString(sbyte* p0, int p1, QRecLevel p2, QRencodeMode p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void changeMaskFlag(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void changeCodeWFlag(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void changeColorFlag([MarshalAs(UnmanagedType.U1)] bool p0);

    /// <summary>
    /// The C# name differs from the export glq. The rectangle and colour pass by pointer, followed
    /// by three ints.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "glq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void rectangle(cv.Mat* p0, cv.IntRect* p1, cv.Scalar* p2, int p3, int p4, int p5);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gky(cv.Mat* p0, uint p1, cv._OutputArray* p2);

    /// <summary>
    /// Multiplies the current matrix by 16 doubles in column-major order, so p0 must point to all
    /// 16.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glMultMatrixd(double* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glPopMatrix();

    /// <summary>
    /// Saves the current matrix on its stack until the matching glPopMatrix above; unbalanced
    /// pushes and pops overflow or underflow that stack.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glPushMatrix();

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glEnd();

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glVertex2d(double p0, double p1);

    /// <summary>
    /// Opens a primitive that glEnd closes. Vertex, colour and texture-coordinate calls belong
    /// between the two, and most other state changes are not allowed there.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glBegin(uint p0);

    /// <summary>
    /// Each component runs from 0 to 1, so a half-transparent red is (1, 0, 0, 0.5).
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glColor4f(float p0, float p1, float p2, float p3);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glLineWidth(float p0);

    /// <summary>
    /// Both end points pass by pointer; the colour follows, then thickness, line type and shift as
    /// ints.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "glr", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void line(cv.Mat* p0, cv.IntOffset* p1, cv.IntOffset* p2, cv.Scalar* p3, int p4, int p5, int p6);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void gls();

    /// <summary>
    /// The bool is marshalled as one byte by MarshalAs U1.
    /// </summary>
    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* glt(std.locale._Locimp* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* glu();

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std._Locinfo* glv(std._Locinfo* p0, int p1, sbyte* p2);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glw(std._Locinfo* p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* glx(std._Locinfo* p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gly(sbyte* p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* glz(std._Locinfo* p0, int p1, std.locale._Locimp* p2, std.locale* p3);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void gma(int p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void gmb(int p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.facet* gmc(std.locale.facet* p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale* gmd(std.locale* p0, std.locale* p1);

    /// <summary>
    /// The result comes back as a one-byte bool because of the return MarshalAs U1, and the int
    /// vector pointer carries the extra write parameters.
    /// </summary>
    [DllImport("IPP2019_X86/opencv_world440_x86.dll", EntryPoint = "gme", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool imwrite(std.ByteString* p0, cv._InputArray* p1, std.IntVector* p2);

    /// <summary>
    /// On failure it returns null and leaves the old block allocated. The result should go to a
    /// temporary first, or the only pointer to the old block is lost.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* realloc(void* p0, uint p1);

    /// <summary>
    /// rand yields a pseudo-random sequence fixed by the seed given to srand below; the same seed
    /// repeats the same values.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int rand();

    /// <summary>
    /// Ends the process with the given code; code after this call does not run.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void exit(int p0);

    /// <summary>
    /// Writes the current tick count through p0 and returns nonzero on success. Elapsed seconds are
    /// the tick difference over the frequency: 3,000,000 ticks at 10,000,000 per second is 0.3
    /// seconds.
    /// </summary>
    [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QueryPerformanceCounter(_LARGE_INTEGER* p0);

    /// <summary>
    /// Writes ticks per second through p0. The value is fixed at boot, so it can be read once and
    /// reused.
    /// </summary>
    [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gmf(std.locale.facet* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    /// <summary>
    /// The quotient truncates toward zero, and the remainder takes the dividend's sign: -7 by 2
    /// gives quotient -3, remainder -1.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern _ldiv_t ldiv(int p0, int p1);

    /// <summary>
    /// Resets whichever matrix stack the last glMatrixMode call selected, so the order of those two
    /// calls decides which matrix is cleared.
    /// </summary>
    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glLoadIdentity();

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glMatrixMode(uint p0);

    /// <summary>
    /// Maps normalised device coordinates to a window rectangle: x, y, width and height in pixels.
    /// </summary>
    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glViewport(int p0, int p1, int p2, int p3);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glTexCoord2f(float p0, float p1);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glTexEnvi(uint p0, uint p1, int p2);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glScalef(float p0, float p1, float p2);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glReadBuffer(uint p0);

    /// <summary>
    /// The C# name differs from the export gmg. The result is written into the Mat pointed to by
    /// p0, and the int selects read flags.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gmg", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.Mat* imread(cv.Mat* p0, std.ByteString* p1, int p2);

    /// <summary>
    /// Seeds the sequence rand produces; seeding twice with the same value restarts the same run.
    /// </summary>
    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void srand(uint p0);

    /// <summary>
    /// Applies to the texture currently bound through glBindTexture, so the bind has to come first.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glTexParameteri(uint p0, uint p1, int p2);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glBindTexture(uint p0, uint p1);

    /// <summary>
    /// Reads p8 using the unpack alignment set through glPixelStorei. Tightly packed RGB rows whose
    /// byte length is not a multiple of 4 need alignment 1, or rows are read skewed.
    /// </summary>
    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glTexImage2D(uint p0, int p1, int p2, int p3, int p4, int p5, uint p6, uint p7, void* p8);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glPixelStorei(uint p0, int p1);

    /// <summary>
    /// Deletes p0 names from the array at p1; a name of 0 in that array is ignored.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glDeleteTextures(int p0, uint* p1);

    /// <summary>
    /// Writes p0 new texture names into the uint array at p1, which must have room for that many.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glGenTextures(int p0, uint* p1);

    /// <summary>
    /// Returns one pending error and clears it, so callers loop until it returns 0 to drain every
    /// flag.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint glGetError();

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* __iob_func();

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glRectf(float p0, float p1, float p2, float p3);

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void gmh(cv.SharedHandle* p0);

    /// <summary>
    /// Pairs with ConstructVideoCapture on the same pointer, and each capture object is destroyed
    /// once.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "gmi", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyVideoCapture(cv.VideoCapture* p0);

    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", EntryPoint = "glh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cv.VideoCapture* ConstructVideoCapture(cv.VideoCapture* p0);

    /// <summary>
    /// Reads four bytes from p0: red, green, blue, alpha, each 0 to 255.
    /// </summary>
    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glColor4ubv(byte* p0);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glPolygonMode(uint p0, uint p1);

    /// <summary>
    /// Reads two doubles, x then y, from p0.
    /// </summary>
    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void glVertex2dv(double* p0);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void glTexCoord2d(double p0, double p1);

    /// <summary>
    /// Builds and uploads every mipmap level from the given image, and returns 0 on success and an
    /// error code otherwise.
    /// </summary>
    [DllImport("OPENCV_413_X86/opencv_world413_x86.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int gluBuild2DMipmaps(uint p0, int p1, int p2, int p3, uint p4, uint p5, void* p6);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("IPP2019_X86/opencv_world440_x86.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Suspends the calling thread for p0 milliseconds; 0 yields the rest of the time slice.
    /// </summary>
    [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Runs the C runtime's exit-time cleanup without ending the process.
    /// </summary>
    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Ends the process abnormally without returning.
    /// </summary>
    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
}
