using System;
using AppFrame;

/// <summary>
/// The picture filters of HKCAppParam.Filter: contrast, unsharp mask and the flow abstraction,
/// each on 8-bit Mats of one, three or four channels.
/// </summary>
internal partial class Module1
{
    /// <summary>dst = src through every enabled filter, in the order contrast, unsharp mask, flow abstraction.</summary>
    internal static unsafe void FilterImage(cv.Mat* src, cv.Mat* dst, HKCFiltrParam filter)
    {
        Module1.CopyMat(src, dst);
        if (filter.Contrast.Enabled)
        {
            Module1.StretchContrast(dst, filter.Contrast.Value);
        }
        if (filter.USM.Enabled)
        {
            Module1.UnsharpMask(dst, filter.USM.Radius, filter.USM.Amount, filter.USM.Thresh);
        }
        if (filter.FlowAbs.Enabled)
        {
            Module1.FlowAbstraction(dst, filter.FlowAbs);
        }
    }

    /// <summary>
    /// Stretches the grey levels linearly so that Value percent of the samples clip at each end
    /// and the rest span 0 to 255 (0: the darkest sample goes to 0 and the lightest to 255).
    /// </summary>
    internal static unsafe void StretchContrast(cv.Mat* mat, double percent)
    {
        int rows = *(int*)((byte*)mat + 8);
        int rowBytes = *(int*)((byte*)mat + 12) * *(int*)((byte*)mat + 52);
        int step = *(int*)((byte*)mat + 48);
        byte* data = (byte*)*(int*)((byte*)mat + 16);
        int[] histogram = new int[256];
        for (int y = 0; y < rows; y++)
            for (int x = 0; x < rowBytes; x++)
                histogram[data[y * step + x]]++;
        long clip = (long)(Math.Max(0.0, Math.Min(percent, 49.0)) / 100.0 * rows * rowBytes);
        int low = 0, high = 255;
        for (long seen = histogram[0]; low < 255 && seen <= clip; seen += histogram[++low]) { }
        for (long seen = histogram[255]; high > 0 && seen <= clip; seen += histogram[--high]) { }
        if (high <= low)
        {
            return;
        }
        byte[] table = new byte[256];
        for (int i = 0; i < 256; i++)
            table[i] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round((i - low) * 255.0 / (high - low))));
        for (int y = 0; y < rows; y++)
            for (int x = 0; x < rowBytes; x++)
                data[y * step + x] = table[data[y * step + x]];
    }

    /// <summary>
    /// mat + Amount * (mat - Gaussian blur of sigma Radius), where the difference reaches Thresh
    /// grey levels.
    /// </summary>
    internal static unsafe void UnsharpMask(cv.Mat* mat, double radius, double amount, double thresh)
    {
        if (radius <= 0.0)
        {
            return;
        }
        cv.Mat* blur = (cv.Mat*)Module1.calloc(1u, 56u);
        cv._InputArray* input = (cv._InputArray*)Module1.calloc(1u, 16u);
        cv._OutputArray* output = (cv._OutputArray*)Module1.calloc(1u, 16u);
        cv.IntSize* kernel = (cv.IntSize*)Module1.calloc(1u, 8u);
        try
        {
            Module1.cda(input, mat);
            Module1.gjr(output, blur);
            Module1.gkg(input, output, kernel, radius, radius, 4);
            int rows = *(int*)((byte*)mat + 8);
            int rowBytes = *(int*)((byte*)mat + 12) * *(int*)((byte*)mat + 52);
            int step = *(int*)((byte*)mat + 48);
            int blurStep = *(int*)((byte*)blur + 48);
            byte* data = (byte*)*(int*)((byte*)mat + 16);
            byte* smooth = (byte*)*(int*)((byte*)blur + 16);
            for (int y = 0; y < rows; y++)
                for (int x = 0; x < rowBytes; x++)
                {
                    int value = data[y * step + x];
                    int detail = value - smooth[y * blurStep + x];
                    if (Math.Abs(detail) >= thresh)
                    {
                        data[y * step + x] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(value + amount * detail)));
                    }
                }
        }
        finally
        {
            Module1.cdh(blur);
            Module1.free(blur);
            Module1.free(input);
            Module1.free(output);
            Module1.free(kernel);
        }
    }

    internal static unsafe void FlowAbstraction(cv.Mat* mat, flowabs.CFlowAbsProp flowAbs)
    {
        throw new NotImplementedException("Module1::FlowAbstraction()");
    }
}
