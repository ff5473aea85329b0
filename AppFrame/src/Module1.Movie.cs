using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The movie media block, 104 bytes like a picture's: its table at 0 (slot 0 the destructor),
/// type MOVIE at 4, the 36-byte parameter block at 24, the current frame at 28, the VideoCapture
/// word at 84, frames a second at 88, the frame count at 96 and the current frame index at 100.
/// Frames come from the stub library's VideoCapture.
/// </summary>
internal partial class Module1
{
    [FixedAddressValueType]
    internal static int MovieTable;

    internal static unsafe cv.VideoCapture* GetMovieCapture(TelriTix.HKCMedia* a)
    {
        return (cv.VideoCapture*)((byte*)a + 84);
    }

    internal static unsafe double* GetMovieFPS(TelriTix.HKCMedia* a)
    {
        return (double*)((byte*)a + 88);
    }

    internal static unsafe int* GetMovieCount(TelriTix.HKCMedia* a)
    {
        return (int*)((byte*)a + 96);
    }

    internal static unsafe int* GetMovieIndex(TelriTix.HKCMedia* a)
    {
        return (int*)((byte*)a + 100);
    }

    /// <summary>
    /// An empty movie in raw storage: no frame, no file open, index -1. If the capture's
    /// constructor throws, the parameter block is freed again.
    /// </summary>
    internal static unsafe TelriTix.HKCMedia* ConstructMovie(TelriTix.HKCMedia* a)
    {
        Module1.ClearMedia(a);
        if (Module1.MovieTable == 0)
            Module1.MovieTable = MakeStateTable((IntPtr)(delegate*<TelriTix.HKCMedia*, void>)&DestroyMovie);
        *(int*)a = Module1.MovieTable;
        *(int*)((byte*)a + 4) = (int)AppFrame.HKCAppItem.TYPE.MOVIE;
        byte* param = (byte*)Module1.@new(36U);
        bool constructed = false;
        try
        {
            for (int offset = 0; offset < 36; offset += 4)
            {
                *(int*)(param + offset) = 0;
            }
            Module1.InitTextureParams((TelriTix.HKCTexParam*)param);
            Module1.ConstructVideoCapture(GetMovieCapture(a));
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(param);
            }
        }
        *(int*)((byte*)a + 24) = (int)param;
        *GetMovieIndex(a) = -1;
        return a;
    }

    /// <summary>The movie's destructor: closes the file, releases the frame, frees the parameter block.</summary>
    internal static unsafe void DestroyMovie(TelriTix.HKCMedia* a)
    {
        Module1.DestroyVideoCapture(GetMovieCapture(a));
        Module1.ReleaseMat(GetMediaFrame(a));
        Module1.delete((void*)*(int*)((byte*)a + 24));
        *(int*)((byte*)a + 24) = 0;
    }

    /// <summary>Opens the file, takes its frames a second and frame count, and reads frame 0.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpenMovie(TelriTix.HKCMedia* a, string path)
    {
        std.ByteString* name = MakeString(path);
        bool opened;
        try
        {
            opened = hkcv_VideoCapture_open(GetMovieCapture(a), name, 0) && hkcv_VideoCapture_isOpened(GetMovieCapture(a));
        }
        finally
        {
            FreeString(name);
        }
        if (!opened)
        {
            return false;
        }
        *GetMovieFPS(a) = hkcv_VideoCapture_get(GetMovieCapture(a), 5);
        *GetMovieCount(a) = (int)hkcv_VideoCapture_get(GetMovieCapture(a), 7);
        return ReadMovieFrame(a, 0);
    }

    /// <summary>
    /// Reads frame <paramref name="index"/> into the frame Mat. The next frame is read straight
    /// on; any other is sought first. False (and nothing changed) when there is no such frame.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadMovieFrame(TelriTix.HKCMedia* a, int index)
    {
        if (index < 0)
        {
            return false;
        }
        if (index != *GetMovieIndex(a) + 1)
        {
            hkcv_VideoCapture_set(GetMovieCapture(a), 1, index);
        }
        cv.Mat* frame = (cv.Mat*)Module1.@new(56U);
        try
        {
            for (int offset = 0; offset < 56; offset += 4)
            {
                *(int*)((byte*)frame + offset) = 0;
            }
            if (!hkcv_VideoCapture_read(GetMovieCapture(a), frame))
            {
                return false;
            }
            Module1.ReleaseMat(GetMediaFrame(a));
            Module1.ConstructMat(GetMediaFrame(a), frame);
            *GetMovieIndex(a) = index;
            return true;
        }
        finally
        {
            Module1.ReleaseMat(frame);
            Module1.delete(frame);
        }
    }

    // VideoCapture's members are virtual in OpenCV 4: the stub library exports them under plain
    // names. Booleans are one byte.
    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoCapture_open")]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool hkcv_VideoCapture_open(cv.VideoCapture* self, std.ByteString* path, int apiPreference);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoCapture_isOpened")]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool hkcv_VideoCapture_isOpened(cv.VideoCapture* self);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoCapture_read")]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool hkcv_VideoCapture_read(cv.VideoCapture* self, cv.Mat* frame);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoCapture_get")]
    internal static extern unsafe double hkcv_VideoCapture_get(cv.VideoCapture* self, int prop);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoCapture_set")]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool hkcv_VideoCapture_set(cv.VideoCapture* self, int prop, double value);
}
