using System;
using System.Runtime.InteropServices;
using TelriTix;

/// <summary>
/// Media blocks and their textures. A media block is 104 bytes: its table at 0 (slot 0 frees
/// what the media owns), the media type at 4 (0 picture, 1 movie), its parameter block at 24 and
/// the frame it shows, a 32-bit Mat header, at 28. The parameter block is 36 bytes: texture
/// parameters at 0, the GL texture at 24 and the uploaded texture's width and height at 28 and 32.
/// </summary>
internal partial class Module1
{
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int PictureTable;

    /// <summary>Assigns count chars to a 32-bit std::string: inline below 16 chars, else in an arena buffer.</summary>
    internal static unsafe std.ByteString* AssignString(std.ByteString* a, sbyte* b, uint count)
    {
        if (*(uint*)((byte*)a + 20) >= 16u)
        {
            Module1.delete((void*)*(int*)a);
        }
        sbyte* chars = (sbyte*)a;
        uint reserved = 15u;
        if (count >= 16u)
        {
            chars = (sbyte*)Module1.@new(count + 1u);
            *(int*)a = (int)chars;
            reserved = count;
        }
        for (uint i = 0; i < count; i++)
        {
            chars[i] = b[i];
        }
        chars[count] = 0;
        *(uint*)((byte*)a + 16) = count;
        *(uint*)((byte*)a + 20) = reserved;
        return a;
    }

    /// <summary>A new arena std::string holding the path's UTF-8 bytes; free it with FreeString.</summary>
    internal static unsafe std.ByteString* MakeString(string text)
    {
        std.ByteString* result = (std.ByteString*)Module1.calloc(1u, 24u);
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        fixed (byte* p = bytes)
        {
            Module1.AssignString(result, (sbyte*)p, (uint)bytes.Length);
        }
        return result;
    }

    internal static unsafe void FreeString(std.ByteString* text)
    {
        if (*(uint*)((byte*)text + 20) >= 16u)
        {
            Module1.delete((void*)*(int*)text);
        }
        Module1.free(text);
    }

    /// <summary>A deep copy of src into dst (Mat::copyTo).</summary>
    internal static unsafe void CopyMat(cv.Mat* src, cv.Mat* dst)
    {
        cv._OutputArray* output = (cv._OutputArray*)Module1.calloc(1u, 16u);
        Module1.ConstructOutputArray(output, dst);
        Module1.CopyMatTo(src, output);
        Module1.free(output);
    }

    /// <summary>Zeroes the 104 bytes of a media block.</summary>
    internal static unsafe void ClearMedia(void* a)
    {
        for (int offset = 0; offset < 104; offset += 4)
            *(int*)((byte*)a + offset) = 0;
    }

    /// <summary>Builds a picture media over a copy of the Mat's header (the pixels are shared).</summary>
    internal static unsafe HKCImage* ConstructPicture(HKCImage* a, cv.Mat* mat)
    {
        Module1.ClearMedia(a);
        if (Module1.PictureTable == 0)
        {
            Module1.PictureTable = Module1.MakeStateTable((IntPtr)(delegate*<HKCMedia*, void>)&ReleaseMedia);
        }
        *(int*)a = Module1.PictureTable;
        HKCMediaParam* param = (HKCMediaParam*)Module1.calloc(1u, 36u);
        Module1.InitTextureParams((HKCTexParam*)param);
        *(int*)((byte*)a + 24) = (int)param;
        Module1.ConstructMat(Module1.GetMediaFrame((HKCMedia*)a), mat);
        return a;
    }

    /// <summary>Slot 0 of a picture's table: releases the frame and the parameter block.</summary>
    internal static unsafe void ReleaseMedia(HKCMedia* media)
    {
        Module1.ReleaseMat(Module1.GetMediaFrame(media));
        Module1.free((void*)*(int*)((byte*)media + 24));
        *(int*)((byte*)media + 24) = 0;
    }

    /// <summary>Calls the media's slot 0, then frees the block.</summary>
    internal static unsafe void DeleteMedia(HKCMedia* media)
    {
        IntPtr* table = (IntPtr*)*(int*)media;
        ((delegate*<HKCMedia*, void>)table[0])(media);
        Module1.delete(media);
    }

    /// <summary>
    /// Uploads the media's frame to its texture (made on first use). One, three or four channels
    /// (four keep their alpha, so canvases blend).
    /// </summary>
    internal static unsafe void UploadTexture(HKCMedia* media)
    {
        HKCMediaParam* param = Module1.GetMediaParam(media);
        cv.Mat* frame = Module1.GetMediaFrame(media);
        uint texture = *(uint*)((byte*)param + 24);
        if (texture == 0u)
        {
            Module1.glGenTextures(1, &texture);
            *(uint*)((byte*)param + 24) = texture;
        }
        int rows = *(int*)((byte*)frame + 8);
        int cols = *(int*)((byte*)frame + 12);
        int channels = *(int*)((byte*)frame + 52);
        uint format = channels == 1 ? 0x1909u : (channels == 4 ? 0x80E1u : 0x80E0u);
        Module1.glBindTexture(0x0DE1u, texture);
        Module1.glPixelStorei(0x0CF5u, 1);
        Module1.glPixelStorei(0x0CF2u, cols > 0 ? *(int*)((byte*)frame + 48) / channels : 0);
        Module1.glTexImage2D(0x0DE1u, 0, channels == 1 ? 0x1909 : (channels == 4 ? 0x1908 : 0x1907), cols, rows, 0, format, 0x1401u, (void*)*(int*)((byte*)frame + 16));
        Module1.glPixelStorei(0x0CF2u, 0);
        *(int*)((byte*)param + 28) = cols;
        *(int*)((byte*)param + 32) = rows;
    }

    /// <summary>
    /// Draws the media's texture as a quad of its size centred on the origin, top row up, with the
    /// texture parameters as they are now: mag and min filters, S and T wraps, the environment mode.
    /// </summary>
    internal static unsafe void DrawTexture(HKCMedia* media)
    {
        HKCMediaParam* param = Module1.GetMediaParam(media);
        double w = *(int*)((byte*)param + 28) * 0.5;
        double h = *(int*)((byte*)param + 32) * 0.5;
        Module1.glEnable(0x0DE1u);
        Module1.glBindTexture(0x0DE1u, *(uint*)((byte*)param + 24));
        Module1.glTexParameteri(0x0DE1u, 0x2800u, *(int*)param);
        Module1.glTexParameteri(0x0DE1u, 0x2801u, *(int*)((byte*)param + 4));
        Module1.glTexParameteri(0x0DE1u, 0x2802u, *(int*)((byte*)param + 8));
        Module1.glTexParameteri(0x0DE1u, 0x2803u, *(int*)((byte*)param + 12));
        Module1.glTexEnvi(0x2300u, 0x2200u, *(int*)((byte*)param + 16));
        Module1.glBegin(7u);
        Module1.glTexCoord2f(0f, 0f);
        Module1.glVertex2d(-w, h);
        Module1.glTexCoord2f(1f, 0f);
        Module1.glVertex2d(w, h);
        Module1.glTexCoord2f(1f, 1f);
        Module1.glVertex2d(w, -h);
        Module1.glTexCoord2f(0f, 1f);
        Module1.glVertex2d(-w, -h);
        Module1.glEnd();
        Module1.glDisable(0x0DE1u);
    }
}
