using System;
using System.Linq;
using System.Runtime.InteropServices;
using AppFrame;

/// <summary>
/// Result generation: one frame of the picture becomes a halftone QR code. The picture's grey
/// levels, sampled at one value a cell (PSize cells a module), are halftoned; each module then takes
/// the pattern of the database (PDBProc) nearest its halftone cells among those whose centre cell,
/// which a reader samples, has the module's colour, and the function patterns (finders, timing,
/// alignment) stay solid; MaxECNum code words a block, those of highest priority, may follow the
/// picture instead. The composer (CDefComposr) then adds the quiet zone and scales it.
/// </summary>
internal partial class Module1
{
    /// <summary>The grey levels of the frame's ROI (or all of it) at n by n cells, in [0, 1].</summary>
    internal static unsafe float[] SampleGrey(cv.Mat* frame, cv.IntRect roi, int n)
    {
        float[][] channels = new float[Math.Min(*(int*)((byte*)frame + 52), 3)][];
        for (int c = 0; c < channels.Length; c++)
            channels[c] = Module1.SampleChannel(frame, roi, n, c);
        return Module1.Luminance(channels, n, n);
    }

    /// <summary>The structure-aware error diffusion of the grey cells: true where a cell is light.</summary>
    internal static unsafe bool[] HalftoneCells(float[] grey, int n)
    {
        Image* source = (Image*)Module1.calloc(1u, (uint)sizeof(Image));
        Image* halftone = (Image*)Module1.calloc(1u, (uint)sizeof(Image));
        FrequencyContent* frequency = (FrequencyContent*)Module1.calloc(1u, (uint)sizeof(FrequencyContent));
        try
        {
            Module1.allocateImage(n, n, source);
            for (int y = 0; y < n; y++)
                for (int x = 0; x < n; x++)
                {
                    byte level = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(grey[y * n + x] * 255f)));
                    Module1.setPixelProfile(source, x, y, level, level, level);
                }
            Module1.allocateFrequencyContent(n, n, frequency);
            Module1.localFrequencyAnalysis(source, n, n, frequency);
            Module1.allocateImage(n, n, halftone);
            Module1.structureAwareErrorDiffusion(source, frequency, halftone);
            bool[] light = new bool[n * n];
            for (int y = 0; y < n; y++)
                for (int x = 0; x < n; x++)
                    light[y * n + x] = Module1.getRed(halftone, x, y) >= 128;
            return light;
        }
        finally
        {
            Module1.freeImage(source);
            Module1.freeImage(halftone);
            Module1.freeFrequencyContent(frequency);
            Module1.free(source);
            Module1.free(halftone);
            Module1.free(frequency);
        }
    }

    /// <summary>Whether module (x, y) of a code of the given version and width belongs to a function pattern.</summary>
    internal static bool IsFunctionModule(int version, int width, int x, int y)
    {
        if ((x < 9 && y < 9) || (x < 9 && y >= width - 8) || (x >= width - 8 && y < 9) || x == 6 || y == 6)
        {
            return true;
        }
        if (version >= 7 && ((x < 6 && y >= width - 11) || (y < 6 && x >= width - 11)))
        {
            return true;
        }
        if (version < 2)
        {
            return false;
        }
        // Alignment patterns: 5 x 5 around every pair of centres except those on the finders.
        int count = version / 7 + 2;
        int step = version == 32 ? 26 : (version * 4 + count * 2 + 1) / (count * 2 - 2) * 2;
        int[] centres = new int[count];
        centres[0] = 6;
        for (int i = count - 1, position = width - 7; i >= 1; i--, position -= step)
            centres[i] = position;
        foreach (int cy in centres)
            foreach (int cx in centres)
            {
                bool onFinder = (cx == 6 && cy == 6) || (cx == 6 && cy == centres[count - 1]) || (cx == centres[count - 1] && cy == 6);
                if (!onFinder && Math.Abs(x - cx) <= 2 && Math.Abs(y - cy) <= 2)
                    return true;
            }
        return false;
    }

    /// <summary>
    /// The halftone QR code at one byte a cell (0 dark, 255 light): the halftone cells of each
    /// module with its centre cell in the module's colour; function patterns solid, and modules of
    /// low importance too when there is an importance map. grey is the picture the halftone is of.
    /// </summary>
    internal static unsafe byte[] AssignPatterns(HKCAppItem item, float[] grey, bool[] halftone, float[] importance)
    {
        HKCQRCData* data = (HKCQRCData*)((byte*)item.Data + 0x01C0);
        int version = *(int*)data, width = *(int*)((byte*)data + 4);
        int cell = item.Param.PDB.PSize, n = width * cell, centre = (cell / 2) * cell + cell / 2;
        cv.Mat* code = (cv.Mat*)((byte*)data + 96);
        byte* modules = (byte*)*(int*)((byte*)code + 16);
        int codeStep = *(int*)((byte*)code + 48);
        byte* database = (byte*)item.Data + 836;
        int count = *(int*)(database + 56 + 8), patternStep = *(int*)(database + 56 + 48);
        byte* patterns = (byte*)*(int*)(database + 56 + 16);
        HKCOptmParam optimize = item.Param.Optimize;
        bool[] free = Module1.FreeModules(item, halftone, importance);
        byte[] result = new byte[n * n];
        // The module's weight of each cell: a Gaussian of SigmaM cells around the centre.
        double[] weight = new double[cell * cell];
        for (int c = 0; c < cell * cell; c++)
            weight[c] = Math.Exp(-((c % cell - cell / 2) * (c % cell - cell / 2) + (c / cell - cell / 2) * (c / cell - cell / 2)) / (2 * optimize.SigmaM * optimize.SigmaM));
        double total = weight.Sum();
        // A border cell off its neighbour costs WeightS, less across an edge of the picture: a
        // Gaussian of SigmaS grey levels of the difference.
        double Smoothness(int a, int b) => optimize.WeightS * Math.Exp(-Math.Pow(255.0 * (grey[a] - grey[b]), 2) / (2 * optimize.SigmaS * optimize.SigmaS));
        for (int my = 0; my < width; my++)
            for (int mx = 0; mx < width; mx++)
            {
                byte colour = free[my * width + mx] ? (halftone[(my * cell + cell / 2) * n + mx * cell + cell / 2] ? (byte)255 : (byte)0) : modules[(my * cell + cell / 2) * codeStep + mx * cell + cell / 2];
                bool solid = IsFunctionModule(version, width, mx, my) || (importance != null && importance[(my * cell + cell / 2) * n + mx * cell + cell / 2] < 0.5f);
                // Among the database patterns whose centre has the module's colour, the one of
                // least energy: the cells off the module's halftone, the smoothness of the cells off
                // the neighbours already placed (left and above), and WeightR exp(-r / SigmaR) for
                // the reliability r, the module's weight of the cells in the module's colour (over
                // the whole weight with NormRel). The energy counts in steps of 1 / NScale. A solid
                // module aims at the plain one.
                int best = 0;
                double bestEnergy = double.MaxValue;
                for (int pattern = 0; pattern < count; pattern++)
                {
                    byte* cells = patterns + pattern * patternStep;
                    if (cells[centre] != colour)
                        continue;
                    double energy = 0, reliability = 0;
                    for (int c = 0; c < cell * cell; c++)
                    {
                        int x = mx * cell + c % cell, y = my * cell + c / cell;
                        bool light = cells[c] != 0;
                        if (light != (solid ? colour != 0 : halftone[y * n + x]))
                            energy += 1;
                        if (c % cell == 0 && mx > 0 && light != (result[y * n + x - 1] != 0))
                            energy += Smoothness(y * n + x, y * n + x - 1);
                        if (c / cell == 0 && my > 0 && light != (result[(y - 1) * n + x] != 0))
                            energy += Smoothness(y * n + x, (y - 1) * n + x);
                        if (light == (colour != 0))
                            reliability += weight[c];
                    }
                    energy += optimize.WeightR * Math.Exp(-(optimize.NormRel ? reliability / total : reliability) / optimize.SigmaR);
                    energy = Math.Round(energy * optimize.NScale);
                    if (energy < bestEnergy)
                    {
                        best = pattern;
                        bestEnergy = energy;
                    }
                }
                for (int c = 0; c < cell * cell; c++)
                    result[(my * cell + c / cell) * n + mx * cell + c % cell] = patterns[best * patternStep + c];
            }
        return result;
    }

    /// <summary>
    /// The modules whose centre may follow the halftone instead of the code: in each RS block, the
    /// MaxECNum code words (at most the block's correction capacity, which -1 gives) of highest
    /// priority, a code word's priority being how many of its modules' centres the halftone
    /// (weighted by the importance) wants in the other colour. Modules run in the code's placement order, two
    /// columns at a time from the right, and code words interleave across the blocks.
    /// </summary>
    internal static unsafe bool[] FreeModules(HKCAppItem item, bool[] halftone, float[] importance)
    {
        HKCQRCData* data = (HKCQRCData*)((byte*)item.Data + 0x01C0);
        int version = *(int*)data, width = *(int*)((byte*)data + 4), cell = item.Param.PDB.PSize, n = width * cell;
        bool[] free = new bool[width * width];
        int* spec = stackalloc int[5];
        Module1.QRspec_getEccSpec(version, (QRecLevel)(*(int*)((byte*)data + 8)), spec);
        int blocks = spec[0] + spec[3], flips = item.Param.Optimize.MaxECNum < 0 ? spec[2] / 2 : Math.Min(item.Param.Optimize.MaxECNum, spec[2] / 2);
        if (flips <= 0 || blocks <= 0)
        {
            return free;
        }
        // The block of each code word in transmission order.
        System.Collections.Generic.List<int> blockOf = new System.Collections.Generic.List<int>();
        for (int i = 0; i < Math.Max(spec[1], spec[4]); i++)
            for (int b = 0; b < blocks; b++)
                if (i < (b < spec[0] ? spec[1] : spec[4]))
                    blockOf.Add(b);
        for (int i = 0; i < spec[2]; i++)
            for (int b = 0; b < blocks; b++)
                blockOf.Add(b);
        System.Collections.Generic.List<int>[] members = new System.Collections.Generic.List<int>[blockOf.Count];
        double[] priority = new double[blockOf.Count];
        cv.Mat* code = (cv.Mat*)((byte*)data + 96);
        byte* modules = (byte*)*(int*)((byte*)code + 16);
        int codeStep = *(int*)((byte*)code + 48), bit = 0;
        for (int right = width - 1; right >= 1; right -= 2)
        {
            if (right == 6)
                right = 5;
            for (int vertical = 0; vertical < width; vertical++)
                for (int j = 0; j < 2; j++)
                {
                    int x = right - j, y = ((right + 1) & 2) == 0 ? width - 1 - vertical : vertical;
                    if (IsFunctionModule(version, width, x, y) || bit / 8 >= blockOf.Count)
                        continue;
                    int word = bit++ / 8, centre = (y * cell + cell / 2) * n + x * cell + cell / 2;
                    (members[word] = members[word] ?? new System.Collections.Generic.List<int>()).Add(y * width + x);
                    if (halftone[centre] != (modules[(y * cell + cell / 2) * codeStep + x * cell + cell / 2] != 0))
                        priority[word] += importance != null ? importance[centre] : 1.0;
                }
        }
        for (int b = 0; b < blocks; b++)
        {
            int[] words = Enumerable.Range(0, blockOf.Count).Where(w => blockOf[w] == b && members[w] != null && priority[w] > 0).OrderByDescending(w => priority[w]).Take(flips).ToArray();
            foreach (int word in words)
                foreach (int module in members[word])
                    free[module] = true;
        }
        return free;
    }

    /// <summary>
    /// Composes the code (one byte a cell) into result: the quiet zone of QZSize cells when asked, then scaled by
    /// Scale (nearest) when it is 1 or more, else to New_Size when that is set.
    /// </summary>
    internal static unsafe void ComposeResult(cv.Mat* code, HKCAppItem item, HKCAppIOProp io, cv.Mat* result)
    {
        int n = *(int*)((byte*)code + 8);
        byte* cells = (byte*)*(int*)((byte*)code + 16);
        int codeStep = *(int*)((byte*)code + 48);
        int border = io.Add_Quiet_Zone ? item.Param.QRCode.QZSize.Width : 0;
        int full = n + 2 * border;
        int outW = full, outH = full;
        if (io.Scale >= 1)
        {
            outW = outH = full * io.Scale;
        }
        else if (io.New_Size.Width > 0 && io.New_Size.Height > 0)
        {
            outW = io.New_Size.Width;
            outH = io.New_Size.Height;
        }
        Module1.CreateMat(result, outH, outW, CV_8UC1);
        byte* pixels = (byte*)*(int*)((byte*)result + 16);
        int step = *(int*)((byte*)result + 48);
        for (int y = 0; y < outH; y++)
            for (int x = 0; x < outW; x++)
            {
                int cx = x * full / outW - border, cy = y * full / outH - border;
                pixels[y * step + x] = cx < 0 || cy < 0 || cx >= n || cy >= n ? (byte)255 : cells[cy * codeStep + cx];
            }
    }

    /// <summary>dst = the grey src in three equal channels.</summary>
    internal static unsafe void GreyToColour(cv.Mat* src, cv.Mat* dst)
    {
        Module1.CreateMat(dst, *(int*)((byte*)src + 8), *(int*)((byte*)src + 12), 16);
        byte* from = (byte*)*(int*)((byte*)src + 16);
        byte* to = (byte*)*(int*)((byte*)dst + 16);
        for (int y = 0; y < *(int*)((byte*)src + 8); y++)
            for (int x = 0; x < *(int*)((byte*)src + 12); x++)
                for (int c = 0; c < 3; c++)
                    to[y * *(int*)((byte*)dst + 48) + x * 3 + c] = from[y * *(int*)((byte*)src + 48) + x];
    }

    /// <summary>
    /// The halftone QR code of the app data's original frame (Mat 0): its ROI sampled at one grey a
    /// cell, with enhance on the feature map's edges drawn into it (when FDoG is enabled),
    /// halftoned, the patterns assigned by module from the pattern database (with enhance on, by
    /// the importance map too), into code at one byte a cell.
    /// </summary>
    internal static unsafe void MakeHalftoneQR(HKCAppItem item, bool enhance, cv.Mat* code)
    {
        int n = item.Param.QRCode.ImgSize.Width;
        float[] grey = Module1.SampleGrey((cv.Mat*)item.Data, *HKCCropper.GetROI(item), n);
        flowabs.CFlowAbsProp fdog = item.Param.FetrMap.FDoG;
        if (enhance && fdog.Enabled)
        {
            float[] tx, ty;
            Module1.FlowField(grey, n, n, fdog.SST.Sigma, out tx, out ty);
            float[] edges = Module1.FlowEdges(grey, n, n, tx, ty, fdog);
            for (int i = 0; i < n * n; i++)
                grey[i] *= edges[i];
        }
        new PatternDatabaseProcess().Execute(item);
        byte[] cells = Module1.AssignPatterns(item, grey, Module1.HalftoneCells(grey, n), enhance ? Module1.ImportanceMap(item, n) : null);
        if (item.Param.ZBar.Enabled)
        {
            item.Param.ZBar.estimatedReliability = Module1.EstimateReliability(cells, n, item.Param.PDB.PSize, item.Param.QRCode.Text, item.Param.ZBar);
        }
        Module1.CreateMat(code, n, n, CV_8UC1);
        byte* pixels = (byte*)*(int*)((byte*)code + 16);
        int step = *(int*)((byte*)code + 48);
        for (int i = 0; i < n * n; i++)
            pixels[(i / n) * step + i % n] = cells[i];
    }

    /// <summary>
    /// The importance of each cell, from Min to Max: Max where the painter strokes (Mat 1's alpha)
    /// or the applied GrabCut mask (Mat 2) mark the picture, grown by DilateIter cells and
    /// smoothed over SmoothKernel cells; null when nothing is marked.
    /// </summary>
    internal static unsafe float[] ImportanceMap(HKCAppItem item, int n)
    {
        cv.Mat* strokes = (cv.Mat*)((byte*)item.Data + 56), mask = (cv.Mat*)((byte*)item.Data + 112);
        float[] marks = new float[n * n];
        bool any = false;
        cv.IntRect roi = *HKCCropper.GetROI(item);
        foreach (int which in new[] { 1, 2 })
        {
            cv.Mat* mat = which == 1 ? strokes : mask;
            if (*(int*)((byte*)mat + 16) == 0)
                continue;
            int cn = *(int*)((byte*)mat + 52);
            float[] level = Module1.SampleChannel(mat, roi, n, cn - 1);
            for (int i = 0; i < n * n; i++)
                if (level[i] > 0f)
                {
                    marks[i] = 1f;
                    any = true;
                }
        }
        if (!any)
        {
            return null;
        }
        HKCImpParam imp = item.Param.ImpMap;
        for (int pass = 0; pass < imp.DilateIter; pass++)
        {
            float[] grown = (float[])marks.Clone();
            for (int y = 0; y < n; y++)
                for (int x = 0; x < n; x++)
                    if (marks[y * n + Math.Max(0, x - 1)] + marks[y * n + Math.Min(n - 1, x + 1)] + marks[Math.Max(0, y - 1) * n + x] + marks[Math.Min(n - 1, y + 1) * n + x] > 0f)
                        grown[y * n + x] = 1f;
            marks = grown;
        }
        marks = Module1.GaussianBlur(marks, n, n, imp.SmoothKernel / 6.0);
        for (int i = 0; i < n * n; i++)
            marks[i] = (float)(imp.Min + (imp.Max - imp.Min) * marks[i]);
        return marks;
    }

    /// <summary>One channel of the Mat's ROI at n by n cells, in [0, 1] (the mean over each cell).</summary>
    internal static unsafe float[] SampleChannel(cv.Mat* mat, cv.IntRect roi, int n, int channel)
    {
        int rows = *(int*)((byte*)mat + 8), cols = *(int*)((byte*)mat + 12);
        int cn = *(int*)((byte*)mat + 52), step = *(int*)((byte*)mat + 48);
        byte* data = (byte*)*(int*)((byte*)mat + 16);
        if (roi.width <= 0 || roi.height <= 0)
        {
            roi.x = 0; roi.y = 0; roi.width = cols; roi.height = rows;
        }
        float[] level = new float[n * n];
        for (int y = 0; y < n; y++)
            for (int x = 0; x < n; x++)
            {
                int x0 = roi.x + x * roi.width / n, x1 = Math.Max(x0 + 1, roi.x + (x + 1) * roi.width / n);
                int y0 = roi.y + y * roi.height / n, y1 = Math.Max(y0 + 1, roi.y + (y + 1) * roi.height / n);
                double sum = 0;
                for (int sy = y0; sy < y1; sy++)
                    for (int sx = x0; sx < x1; sx++)
                        sum += data[Math.Min(sy, rows - 1) * step + Math.Min(sx, cols - 1) * cn + channel];
                level[y * n + x] = (float)(sum / ((y1 - y0) * (x1 - x0) * 255.0));
            }
        return level;
    }

    /// <summary>
    /// The share of LOOPTIMES reads in which zbar decodes the text: the code at a module size of
    /// SCL_MIN to SCL_MAX pixels (in steps of 3), tilted by ROTX and ROTY degrees (foreshortened),
    /// moved by TRSX and TRSY pixels, in a quiet zone of four modules.
    /// </summary>
    internal static unsafe float EstimateReliability(byte[] cells, int n, int cell, string text, HKCZBarParam zbar)
    {
        Random random = new Random(n);
        IntPtr scanner = Module1.zbar_image_scanner_create();
        Module1.zbar_image_scanner_set_config(scanner, 0, 0, 1);
        int decoded = 0;
        try
        {
            for (int loop = 0; loop < zbar.LOOPTIMES; loop++)
            {
                int module = zbar.SCL_MIN + 3 * random.Next((zbar.SCL_MAX - zbar.SCL_MIN) / 3 + 1);
                double cosX = Math.Cos((zbar.ROTX_MIN + random.NextDouble() * (zbar.ROTX_MAX - zbar.ROTX_MIN)) * Math.PI / 180.0);
                double cosY = Math.Cos((zbar.ROTY_MIN + random.NextDouble() * (zbar.ROTY_MAX - zbar.ROTY_MIN)) * Math.PI / 180.0);
                int shiftX = random.Next(zbar.TRSX_MIN, zbar.TRSX_MAX + 1), shiftY = random.Next(zbar.TRSY_MIN, zbar.TRSY_MAX + 1);
                int size = (n / cell + 8) * module;
                byte[] image = new byte[size * size];
                for (int y = 0; y < size; y++)
                    for (int x = 0; x < size; x++)
                    {
                        double u = (x - size / 2.0 - shiftX) / cosY / module * cell + n / 2.0;
                        double v = (y - size / 2.0 - shiftY) / cosX / module * cell + n / 2.0;
                        image[y * size + x] = u < 0 || v < 0 || u >= n || v >= n ? (byte)255 : cells[(int)v * n + (int)u];
                    }
                fixed (byte* pixels = image)
                {
                    IntPtr frame = Module1.zbar_image_create();
                    Module1.zbar_image_set_format(frame, 0x30303859u);
                    Module1.zbar_image_set_size(frame, (uint)size, (uint)size);
                    Module1.zbar_image_set_data(frame, (IntPtr)pixels, (uint)image.Length, IntPtr.Zero);
                    if (Module1.zbar_scan_image(scanner, frame) > 0)
                    {
                        IntPtr symbol = Module1.zbar_image_first_symbol(frame);
                        byte[] read = new byte[Module1.zbar_symbol_get_data_length(symbol)];
                        Marshal.Copy(Module1.zbar_symbol_get_data(symbol), read, 0, read.Length);
                        if (System.Text.Encoding.UTF8.GetString(read) == text)
                        {
                            decoded++;
                        }
                    }
                    Module1.zbar_image_destroy(frame);
                }
            }
        }
        finally
        {
            Module1.zbar_image_scanner_destroy(scanner);
        }
        return (float)decoded / Math.Max(zbar.LOOPTIMES, 1);
    }

    // libzbar reads the code back.
    [DllImport("libzbar.so.0")] internal static extern IntPtr zbar_image_scanner_create();
    [DllImport("libzbar.so.0")] internal static extern int zbar_image_scanner_set_config(IntPtr scanner, int symbology, int config, int value);
    [DllImport("libzbar.so.0")] internal static extern void zbar_image_scanner_destroy(IntPtr scanner);
    [DllImport("libzbar.so.0")] internal static extern IntPtr zbar_image_create();
    [DllImport("libzbar.so.0")] internal static extern void zbar_image_set_format(IntPtr image, uint format);
    [DllImport("libzbar.so.0")] internal static extern void zbar_image_set_size(IntPtr image, uint width, uint height);
    [DllImport("libzbar.so.0")] internal static extern void zbar_image_set_data(IntPtr image, IntPtr data, uint length, IntPtr cleanup);
    [DllImport("libzbar.so.0")] internal static extern int zbar_scan_image(IntPtr scanner, IntPtr image);
    [DllImport("libzbar.so.0")] internal static extern IntPtr zbar_image_first_symbol(IntPtr image);
    [DllImport("libzbar.so.0")] internal static extern IntPtr zbar_symbol_get_data(IntPtr symbol);
    [DllImport("libzbar.so.0")] internal static extern uint zbar_symbol_get_data_length(IntPtr symbol);
    [DllImport("libzbar.so.0")] internal static extern void zbar_image_destroy(IntPtr image);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoWriter_open")]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool hkcv_VideoWriter_open(cv.VideoWriter* self, std.ByteString* path, int fourcc, double fps, int width, int height, [MarshalAs(UnmanagedType.U1)] bool isColor);

    [DllImport("OPENCV_440_X86/opencv_world440_x86.dll", EntryPoint = "hkcv_VideoWriter_write")]
    internal static extern unsafe void hkcv_VideoWriter_write(cv.VideoWriter* self, cv._InputArray* image);
}
