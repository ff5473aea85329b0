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
            Module1.ConstructInputArray(input, mat);
            Module1.ConstructOutputArray(output, blur);
            Module1.GaussianBlur(input, output, kernel, radius, radius, 4);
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
            Module1.ReleaseMat(blur);
            Module1.free(blur);
            Module1.free(input);
            Module1.free(output);
            Module1.free(kernel);
        }
    }

    /// <summary>
    /// The flow abstraction on an 8-bit Mat: the orientation-aligned bilateral filter (OBF.nIter
    /// times a pass), the FDoG edges after Ne passes, the colour map after Na passes quantized and
    /// smoothed in the CQ Filter window, the edges drawn in Edge_Color and the final smoothing in
    /// the Filter window. Colours in [0, 1], BGR or grey.
    /// </summary>
    internal static unsafe void FlowAbstraction(cv.Mat* mat, flowabs.CFlowAbsProp flowAbs)
    {
        int h = *(int*)((byte*)mat + 8), w = *(int*)((byte*)mat + 12);
        int cn = *(int*)((byte*)mat + 52), step = *(int*)((byte*)mat + 48);
        byte* data = (byte*)*(int*)((byte*)mat + 16);
        float[][] colour = new float[cn][];
        for (int c = 0; c < cn; c++)
        {
            colour[c] = new float[w * h];
            for (int i = 0; i < w * h; i++)
                colour[c][i] = data[(i / w) * step + (i % w) * cn + c] / 255f;
        }
        float[] tx, ty;
        Module1.FlowField(Luminance(colour, w, h), w, h, flowAbs.SST.Sigma, out tx, out ty);
        float[] edges = flowAbs.Ne <= 0 ? Module1.FlowEdges(Luminance(colour, w, h), w, h, tx, ty, flowAbs) : null;
        float[][] abstracted = colour;
        for (int pass = 0; pass < Math.Max(flowAbs.Na, flowAbs.Ne); pass++)
        {
            if (pass == flowAbs.Na)
            {
                abstracted = (float[][])colour.Clone();
            }
            for (int k = 0; k < flowAbs.OBF.nIter; k++)
            {
                Module1.OrientedBilateral(colour, w, h, tx, ty, flowAbs.OBF.SigmaD, flowAbs.OBF.SigmaR, true);
                Module1.OrientedBilateral(colour, w, h, tx, ty, flowAbs.OBF.SigmaD, flowAbs.OBF.SigmaR, false);
            }
            if (pass + 1 == flowAbs.Ne)
            {
                edges = Module1.FlowEdges(Luminance(colour, w, h), w, h, tx, ty, flowAbs);
            }
        }
        colour = abstracted;
        // Quantized luminance, each colour scaled by it: q + (step / 2) tanh(PhiQ (L - q)).
        float[] lum = Luminance(colour, w, h);
        float bin = 1f / Math.Max(flowAbs.CQ.nBins, 1);
        System.Drawing.Color edge = flowAbs.Edge_Color;
        float[] edgeColour = { edge.B / 255f, edge.G / 255f, edge.R / 255f };
        for (int i = 0; i < w * h; i++)
        {
            float q = (float)Math.Floor(lum[i] / bin + 0.5f) * bin;
            float quantized = q + bin / 2f * (float)Math.Tanh(flowAbs.CQ.PhiQ * (lum[i] - q));
            float scale = lum[i] > 1e-4f ? quantized / lum[i] : 1f;
            for (int c = 0; c < cn; c++)
                colour[c][i] *= scale;
        }
        // A filter's window is 1 + 2 * its value (3 x 3, 5 x 5); the CQ Gaussian takes the sigma
        // that OpenCV gives such a window.
        for (int c = 0; c < cn; c++)
        {
            if (flowAbs.CQ.Filter != flowabs.EFilterT.NONE)
                colour[c] = Module1.GaussianBlur(colour[c], w, h, 0.3 * ((int)flowAbs.CQ.Filter - 1) + 0.8, (int)flowAbs.CQ.Filter);
            for (int i = 0; i < w * h; i++)
                colour[c][i] = colour[c][i] * edges[i] + edgeColour[cn == 1 ? 0 : Math.Min(c, 2)] * (1f - edges[i]);
            if (flowAbs.Filter != flowabs.EFilter2T.NONE)
                colour[c] = Module1.GaussianBlur(colour[c], w, h, flowAbs.Sigma, (int)flowAbs.Filter);
            for (int i = 0; i < w * h; i++)
                data[(i / w) * step + (i % w) * cn + c] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(colour[c][i] * 255f)));
        }
    }

    internal static float[] Luminance(float[][] colour, int w, int h)
    {
        if (colour.Length < 3)
        {
            return (float[])colour[0].Clone();
        }
        float[] lum = new float[w * h];
        for (int i = 0; i < w * h; i++)
            lum[i] = 0.114f * colour[0][i] + 0.587f * colour[1][i] + 0.299f * colour[2][i];
        return lum;
    }

    /// <summary>The Gaussian blur of sigma (clamped borders), in a window of the radius when one is given; sigma 0 or less copies.</summary>
    internal static float[] GaussianBlur(float[] image, int w, int h, double sigma, int radius = 0)
    {
        return sigma <= 0.0 ? (float[])image.Clone() : Module1.GaussianBlur(image, w, h, Module1.GaussianKernel(sigma, radius));
    }

    /// <summary>
    /// The edge tangent field: the minor eigenvector of the structure tensor of the luminance's
    /// gradients, smoothed by a Gaussian of the SST sigma.
    /// </summary>
    internal static void FlowField(float[] lum, int w, int h, double sigma, out float[] tx, out float[] ty)
    {
        float[] exx = new float[w * h], exy = new float[w * h], eyy = new float[w * h];
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                float gx = lum[y * w + Math.Min(w - 1, x + 1)] - lum[y * w + Math.Max(0, x - 1)];
                float gy = lum[Math.Min(h - 1, y + 1) * w + x] - lum[Math.Max(0, y - 1) * w + x];
                exx[y * w + x] = gx * gx;
                exy[y * w + x] = gx * gy;
                eyy[y * w + x] = gy * gy;
            }
        exx = GaussianBlur(exx, w, h, sigma);
        exy = GaussianBlur(exy, w, h, sigma);
        eyy = GaussianBlur(eyy, w, h, sigma);
        tx = new float[w * h];
        ty = new float[w * h];
        for (int i = 0; i < w * h; i++)
        {
            float lambda = 0.5f * (eyy[i] + exx[i] - (float)Math.Sqrt((exx[i] - eyy[i]) * (exx[i] - eyy[i]) + 4f * exy[i] * exy[i]));
            float vx = exx[i] - lambda, vy = exy[i];
            float length = (float)Math.Sqrt(vx * vx + vy * vy);
            // The tangent is perpendicular to the strongest gradient; a flat spot takes (0, 1).
            tx[i] = length > 1e-8f ? -vy / length : 0f;
            ty[i] = length > 1e-8f ? vx / length : 1f;
        }
    }

    /// <summary>One bilateral pass along the tangent (or the gradient), sampling the nearest pixels.</summary>
    internal static void OrientedBilateral(float[][] colour, int w, int h, float[] tx, float[] ty, double sigmaD, double sigmaR, bool alongTangent)
    {
        int radius = (int)Math.Ceiling(2.0 * sigmaD);
        float[][] result = new float[colour.Length][];
        for (int c = 0; c < colour.Length; c++)
            result[c] = new float[w * h];
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                int i = y * w + x;
                float dx = alongTangent ? tx[i] : ty[i], dy = alongTangent ? ty[i] : -tx[i];
                float total = 0f;
                for (int k = -radius; k <= radius; k++)
                {
                    int sx = Math.Max(0, Math.Min(w - 1, (int)Math.Round(x + k * dx)));
                    int sy = Math.Max(0, Math.Min(h - 1, (int)Math.Round(y + k * dy)));
                    int j = sy * w + sx;
                    float distance = 0f;
                    for (int c = 0; c < colour.Length; c++)
                        distance += (colour[c][j] - colour[c][i]) * (colour[c][j] - colour[c][i]);
                    float weight = (float)(Math.Exp(-k * k / (2.0 * sigmaD * sigmaD)) * Math.Exp(-distance / (2.0 * sigmaR * sigmaR)));
                    total += weight;
                    for (int c = 0; c < colour.Length; c++)
                        result[c][i] += weight * colour[c][j];
                }
                for (int c = 0; c < colour.Length; c++)
                    result[c][i] /= total;
            }
        for (int c = 0; c < colour.Length; c++)
            colour[c] = result[c];
    }

    /// <summary>
    /// The edge map, 1 off the edges falling to 0 on them: a difference of Gaussians (sigma_e and
    /// SigmaR * sigma_e, weighted by Tau) across the flow, smoothed along it by sigma_m for FDOG
    /// (isotropic for DOG), then 1 where positive and 1 + tanh(Phi * H) elsewhere, H on the 0 to
    /// 100 luminance scale. Each of the
    /// FDoG's nIter passes darkens the luminance by the last edges first.
    /// </summary>
    internal static float[] FlowEdges(float[] lum, int w, int h, float[] tx, float[] ty, flowabs.CFlowAbsProp flowAbs)
    {
        flowabs.CFDoGProp fdog = flowAbs.FDoG;
        float[] edges = null;
        float[] image = (float[])lum.Clone();
        for (int pass = 0; pass < Math.Max(fdog.nIter, 1); pass++)
        {
            if (edges != null)
                for (int i = 0; i < w * h; i++)
                    image[i] = Math.Min(lum[i], edges[i]);
            float[] dog = new float[w * h];
            if (flowAbs.DoG_Type == flowabs.EDoGT.DOG)
            {
                float[] narrow = GaussianBlur(image, w, h, fdog.SigmaE), wide = GaussianBlur(image, w, h, fdog.SigmaE * fdog.SigmaR);
                for (int i = 0; i < w * h; i++)
                    dog[i] = narrow[i] - fdog.Tau * wide[i];
            }
            else
            {
                double sigmaE = fdog.SigmaE, sigmaS = fdog.SigmaE * fdog.SigmaR;
                int radius = (int)Math.Ceiling(2.0 * sigmaS);
                float[] across = new float[w * h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int i = y * w + x;
                        double narrowSum = 0, narrowTotal = 0, wideSum = 0, wideTotal = 0;
                        for (int k = -radius; k <= radius; k++)
                        {
                            int sx = Math.Max(0, Math.Min(w - 1, (int)Math.Round(x + k * ty[i])));
                            int sy = Math.Max(0, Math.Min(h - 1, (int)Math.Round(y - k * tx[i])));
                            double narrow = Math.Exp(-k * k / (2 * sigmaE * sigmaE)), wide = Math.Exp(-k * k / (2 * sigmaS * sigmaS));
                            narrowSum += narrow * image[sy * w + sx];
                            narrowTotal += narrow;
                            wideSum += wide * image[sy * w + sx];
                            wideTotal += wide;
                        }
                        across[i] = (float)(narrowSum / narrowTotal - fdog.Tau * wideSum / wideTotal);
                    }
                int length = (int)Math.Ceiling(2.0 * fdog.SigmaM);
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int i = y * w + x;
                        double sum = 0, total = 0;
                        for (int k = -length; k <= length; k++)
                        {
                            int sx = Math.Max(0, Math.Min(w - 1, (int)Math.Round(x + k * tx[i])));
                            int sy = Math.Max(0, Math.Min(h - 1, (int)Math.Round(y + k * ty[i])));
                            double weight = Math.Exp(-k * k / (2.0 * fdog.SigmaM * fdog.SigmaM));
                            sum += weight * across[sy * w + sx];
                            total += weight;
                        }
                        dog[i] = (float)(sum / total);
                    }
            }
            edges = new float[w * h];
            for (int i = 0; i < w * h; i++)
                edges[i] = dog[i] > 0f ? 1f : 1f + (float)Math.Tanh(fdog.Phi * dog[i] * 100f);
        }
        return edges;
    }
}
