using System;

/// <summary>
/// The pattern similarity measures over 32-bit Mat headers (flags at 0 with the type in the low
/// 12 bits, rows at 8, cols at 12, data at 16, step at 48), and the tables of the project's own
/// halftoning, whose functions have their bodies at their declarations in Module1.cs:
/// Image (20 bytes): width at 0, height at 4, RGB bytes at 8, the grey plane (a float a pixel,
/// filled by lockImage) at 12, the locked flag at 16.
/// FrequencyContent (12 bytes): width at 0, height at 4, a float a pixel in [0, 1) at 8.
/// Use: allocateImage(w, h, src), setPixelProfile(src, x, y, r, g, b) for every pixel,
/// allocateFrequencyContent(w, h, fc), localFrequencyAnalysis(src, w, h, fc), allocateImage(w, h,
/// dst), structureAwareErrorDiffusion(src, fc, dst); getRed(dst, x, y) is then 0 or 255. The ready*
/// and lockImage calls are made on first need too. freeImage and freeFrequencyContent release.
/// Then the native template code that the container glue of Module1.CodeWords.cs,
/// Module1.Containers.cs and Module1.HashMaps.cs calls, declared extern with no DllImport as in
/// Module1.StateTables.cs.
/// </summary>
internal partial class Module1
{
    /// <summary>Per grey level 0..255, then the high-frequency entry: four diffusion weights each.</summary>
    internal static float[] HalftoneWeights;

    /// <summary>The Gaussian kernels of the frequency analysis: sigma 1, 4 and 2.</summary>
    internal static float[][] FrequencyKernels;

    /// <summary>A normalised Gaussian of the given radius, or of radius ceil(3 sigma).</summary>
    internal static float[] GaussianKernel(double sigma, int radius = 0)
    {
        radius = radius > 0 ? radius : (int)Math.Ceiling(3.0 * sigma);
        float[] kernel = new float[2 * radius + 1];
        double sum = 0.0;
        for (int k = -radius; k <= radius; k++)
            sum += Math.Exp(-k * k / (2.0 * sigma * sigma));
        for (int k = -radius; k <= radius; k++)
            kernel[k + radius] = (float)(Math.Exp(-k * k / (2.0 * sigma * sigma)) / sum);
        return kernel;
    }

    /// <summary>The separable blur of a width x height plane; the border pixels repeat outwards.</summary>
    internal static float[] GaussianBlur(float[] plane, int width, int height, float[] kernel)
    {
        int radius = kernel.Length / 2;
        float[] across = new float[plane.Length];
        float[] result = new float[plane.Length];
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
            {
                float sum = 0f;
                for (int k = -radius; k <= radius; k++)
                    sum += kernel[k + radius] * plane[y * width + Math.Max(0, Math.Min(width - 1, x + k))];
                across[y * width + x] = sum;
            }
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
            {
                float sum = 0f;
                for (int k = -radius; k <= radius; k++)
                    sum += kernel[k + radius] * across[Math.Max(0, Math.Min(height - 1, y + k)) * width + x];
                result[y * width + x] = sum;
            }
        return result;
    }

    /// <summary>The elements of one row: cols times channels.</summary>
    internal static unsafe int MatRowElements(cv.Mat* m)
    {
        return *(int*)((byte*)m + 12) * (((*(int*)m >> 3) & 511) + 1);
    }

    /// <summary>Element j of row i, channels counted in j; depths CV_8U, CV_32F and CV_64F.</summary>
    internal static unsafe double MatElement(cv.Mat* m, int i, int j)
    {
        byte* row = (byte*)*(int*)((byte*)m + 16) + i * *(int*)((byte*)m + 48);
        switch (*(int*)m & 7)
        {
            case 0: return row[j];
            case 5: return ((float*)row)[j];
            case 6: return ((double*)row)[j];
        }
        throw new NotSupportedException("Mat depth " + (*(int*)m & 7));
    }

    /// <summary>Writes element j of row i; CV_8U rounds and saturates.</summary>
    internal static unsafe void SetMatElement(cv.Mat* m, int i, int j, double v)
    {
        byte* row = (byte*)*(int*)((byte*)m + 16) + i * *(int*)((byte*)m + 48);
        switch (*(int*)m & 7)
        {
            case 0: row[j] = (byte)Math.Max(0, Math.Min(255, cvRound(v))); return;
            case 5: ((float*)row)[j] = (float)v; return;
            case 6: ((double*)row)[j] = v; return;
        }
        throw new NotSupportedException("Mat depth " + (*(int*)m & 7));
    }

    internal static unsafe void CheckSameMats(cv.Mat* a, cv.Mat* b)
    {
        if (*(int*)((byte*)a + 8) != *(int*)((byte*)b + 8) || *(int*)((byte*)a + 12) != *(int*)((byte*)b + 12) || (*(int*)a & 0xFFF) != (*(int*)b & 0xFFF))
            throw new ArgumentException("The two Mats differ in size or type.");
    }

    /// <summary>
    /// PSNR in dB for the 8-bit range, as cv::PSNR: 20 log10(255 / (sqrt(MSE) + DBL_EPSILON)).
    /// Identical Mats give 361.2 dB; an MSE of 25 gives 20 log10(51) = 34.15 dB.
    /// </summary>
    internal static unsafe double Psnr(cv.Mat* a, cv.Mat* b)
    {
        return 20.0 * Math.Log10(255.0 / (Math.Sqrt(AppFrame.MseSimilarity.cvu.PSMSE(a, b)) + 2.220446049250313E-16));
    }

    /// <summary>
    /// Mean SSIM (Wang et al.) with a window_size x window_size Gaussian window of window_sigma,
    /// cut at the border and renormalised, C1 = (K1 L)^2 and C2 = (K2 L)^2; the channels are
    /// averaged. Only pixels where mask (if not null and not empty) is non-zero count. ssim_map,
    /// if not null, receives the map as CV_64F. dimension, maxpixel and levels are not used.
    /// </summary>
    internal static unsafe double MeanSsim(cv.Mat* src1, cv.Mat* src2, int dimension, int maxpixel, cv.Mat* mask, double K1, double K2, int L, int levels, int window_size, double window_sigma, cv.Mat* ssim_map)
    {
        CheckSameMats(src1, src2);
        int rows = *(int*)((byte*)src1 + 8);
        int cols = *(int*)((byte*)src1 + 12);
        int channels = MatRowElements(src1) / Math.Max(1, cols);
        double c1 = K1 * L * (K1 * L);
        double c2 = K2 * L * (K2 * L);
        int radius = window_size / 2;
        double[] gauss = new double[2 * radius + 1];
        for (int k = -radius; k <= radius; k++)
            gauss[k + radius] = Math.Exp(-k * k / (2.0 * window_sigma * window_sigma));
        if (ssim_map != null)
        {
            CreateMat(ssim_map, rows, cols, 6);
        }
        bool masked = mask != null && *(int*)((byte*)mask + 8) > 0;
        double total = 0.0;
        int counted = 0;
        for (int i = 0; i < rows; i++)
        {
            for (int j = 0; j < cols; j++)
            {
                double ssim = 0.0;
                for (int c = 0; c < channels; c++)
                {
                    double w = 0.0, mx = 0.0, my = 0.0, xx = 0.0, yy = 0.0, xy = 0.0;
                    for (int di = Math.Max(-radius, -i); di <= Math.Min(radius, rows - 1 - i); di++)
                    {
                        for (int dj = Math.Max(-radius, -j); dj <= Math.Min(radius, cols - 1 - j); dj++)
                        {
                            double g = gauss[di + radius] * gauss[dj + radius];
                            double x = MatElement(src1, i + di, (j + dj) * channels + c);
                            double y = MatElement(src2, i + di, (j + dj) * channels + c);
                            w += g;
                            mx += g * x;
                            my += g * y;
                            xx += g * x * x;
                            yy += g * y * y;
                            xy += g * x * y;
                        }
                    }
                    mx /= w;
                    my /= w;
                    double vx = xx / w - mx * mx;
                    double vy = yy / w - my * my;
                    double cxy = xy / w - mx * my;
                    ssim += (2.0 * mx * my + c1) * (2.0 * cxy + c2) / ((mx * mx + my * my + c1) * (vx + vy + c2));
                }
                ssim /= channels;
                if (ssim_map != null)
                    SetMatElement(ssim_map, i, j, ssim);
                if (!masked || MatElement(mask, i, j) != 0.0)
                {
                    total += ssim;
                    counted++;
                }
            }
        }
        return counted == 0 ? 0.0 : total / counted;
    }

    /// <summary>
    /// Normalize of the pattern similarity functions: every element of m is rescaled in place
    /// from the Mat's own range to [_min, _max] (RescaleValue), the most similar entry (the
    /// largest, or the smallest when lower is better) to _max. One value throughout gives _max.
    /// </summary>
    internal static unsafe void NormalizeScores(cv.Mat* m, double _min, double _max, bool lowerIsBetter)
    {
        int rows = *(int*)((byte*)m + 8);
        int count = MatRowElements(m);
        double lo = double.MaxValue, hi = double.MinValue;
        for (int i = 0; i < rows; i++)
            for (int j = 0; j < count; j++)
            {
                lo = Math.Min(lo, MatElement(m, i, j));
                hi = Math.Max(hi, MatElement(m, i, j));
            }
        for (int i = 0; i < rows; i++)
            for (int j = 0; j < count; j++)
            {
                double v = MatElement(m, i, j);
                SetMatElement(m, i, j, lo == hi ? _max : lowerIsBetter ? RescaleValue(v, hi, lo, _min, _max) : RescaleValue(v, lo, hi, _min, _max));
            }
    }

    // STL and boost template code linked into the original, with no DllImport: a call throws.
    internal static extern unsafe cv.Mat* CopyMatsTagged(cv.Mat* first, cv.Mat* last, cv.Mat* dest, std.MatAllocator* al, uint p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void dle(std.im* a);
    internal static extern unsafe void dnm(std.io* a, std.io* right);
    internal static extern unsafe void dql(boost.detail.hy.config.rand_stored_vertex* a, boost.detail.hy.config.rand_stored_vertex* b);
    internal static extern unsafe void FillVerticesTagged(boost.detail.hy.config.stored_vertex* first, uint count, boost.detail.hy.config.stored_vertex* value, std.VertexAllocator* al, uint p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe std.ip._Node* dsq(std.iq* a, boost.detail.ir* value);
    internal static extern unsafe void dtg(AppFrame.HKCCodeWord** first, AppFrame.HKCCodeWord** last, AppFrame.HKCCodeWord.Priority_GreatThan pred, uint p3, uint p4);
    internal static extern unsafe void dth(AppFrame.HKCCodeWord** first, AppFrame.HKCCodeWord** last, AppFrame.HKCCodeWord.Priority_GreatThan pred);
    internal static extern unsafe void dti(AppFrame.HKCCodeWord** first, AppFrame.HKCCodeWord** last, AppFrame.HKCCodeWord.Priority_GreatThan pred, uint p3);
    internal static extern unsafe boost.detail.hy.config.stored_vertex* CopyVerticesTagged(boost.detail.hy.config.stored_vertex* first, boost.detail.hy.config.stored_vertex* last, boost.detail.hy.config.stored_vertex* dest, std.VertexAllocator* al, uint p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void dtx(std.io* a, std.ly* result, boost.detail.ir* value, bool p3);
    internal static extern unsafe std.gv* dub(std.io* a, std.gv* result, bool addLeft, std.ip._Node* where, std.ip._Node* node);
    internal static extern unsafe void dui(std.iv* a);
    internal static extern unsafe void MedianOfThree(AppFrame.HKCCodeWord** first, AppFrame.HKCCodeWord** mid, AppFrame.HKCCodeWord** last, AppFrame.HKCCodeWord.Priority_GreatThan pred);
    internal static extern unsafe void AdjustHeap(AppFrame.HKCCodeWord** first, int hole, int top, AppFrame.HKCCodeWord** value, AppFrame.HKCCodeWord.Priority_GreatThan pred);
    internal static extern unsafe void dwr(std.ModuleVector* a);
    internal static extern unsafe void ReserveVector(std.ModuleVector* a, uint count);
    internal static extern unsafe void dyn(std.hd* a);
    internal static extern unsafe void ezx(std.pw* a, std.pw* right, uint pos, uint count);
    internal static extern unsafe void fam(std.rx* a, uint p1, int p2, uint p3);
    internal static extern unsafe char* AllocateCharArray(uint count, int hint);
    internal static extern unsafe void ffv(std.zm* a);
    internal static extern unsafe void fgb(std.da* a, uint count);
    internal static extern unsafe void ReserveVector(std.rq* a, uint count);
    internal static extern unsafe void fgp(std.zw* a);
    internal static extern unsafe void fif(std.zx* a, uint count, std.ValueNode* value);
    internal static extern unsafe void fiy(std.zx* a, std.zi where, uint count, std.ValueNode* value);
    internal static extern unsafe std.ByteString* AllocateStringArray(uint count, int hint);
    internal static extern unsafe std.TreeNodeTraits._Node* AllocateTreeNodeArray(uint count, int hint);
    internal static extern unsafe std.ValueNode* AllocateValueNodeArray(uint count, int hint);
    internal static extern unsafe void FillMatsTagged(cv.Mat* first, uint count, cv.Mat* value, std.MatAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void FillValuesTagged(std.ValueNode* first, uint count, std.ValueNode* value, std.ValueAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe std.HashNode._Node* AllocateHashNodeArray(uint count, void* hint);
    internal static extern unsafe std.ListAllocator._Node* AllocateListNodeArray(uint count, void* hint);
    internal static extern unsafe std.HashIterator* AllocateVectorArray(uint count, void* hint);
    internal static extern unsafe void AssignHashMapCount(std.HashMapStorage* storage, uint count, std.ElementPtr* value);
    internal static extern unsafe std.ByteString* AssignString(std.ByteString* text, std.ByteString* right, uint pos, uint count);
    internal static extern unsafe void AssignVectorCount(std.Vector* vector, uint count, std.HashIterator* value);
    internal static extern unsafe int CompareTo(std.ByteString* left, uint pos, uint count, sbyte* right, uint rightSize);
    internal static extern unsafe std.ByteString* CopyStringsTagged(std.ByteString* first, std.ByteString* last, std.ByteString* dest, std.StringAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe std.ValueNode* CopyValuesTagged(std.ValueNode* first, std.ValueNode* last, std.ValueNode* dest, std.ValueAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe std.HashIterator* CopyVectorRangeTagged(std.HashIterator* first, std.HashIterator* last, std.HashIterator* dest, std.VectorAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void DestroyHashTable(std.HashTable* table);
    internal static extern unsafe void DestroyTreeNode(std.TreeNodeTraits._Node* node);
    internal static extern unsafe void FillVectorTagged(std.HashIterator* first, uint count, std.HashIterator* value, std.VectorAllocator* al, int p4, std._Nonscalar_ptr_iterator_tag tag);
    internal static extern unsafe void FindHashNode(std.HashTable* table, std.HashIterator* result, flowabs.texture_2d.buffer_t** key);
    internal static extern unsafe uint HashString(std.HashBase* traits, std.ByteString* key);
    internal static extern unsafe void InsertHashNode(std.HashMap* map, std.ElementPtr* result, std.ByteString* key);
    internal static extern unsafe void InsertVectorFill(std.Vector* vector, std.VectorIterator where, uint count, std.HashIterator* value);
    internal static extern unsafe void TidyHashTable(std.BlockVector* blocks);

    /// <summary>delete of an address kept in a 32-bit slot.</summary>
    internal static unsafe void delete(int p0)
    {
        Module1.delete((void*)p0);
    }
}
