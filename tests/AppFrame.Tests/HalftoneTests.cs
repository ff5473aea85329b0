/*
 * Tests the similarity metrics and the structure-aware halftoning at the level of raw memory. The
 * helpers reach the static non-public functions of the Module1 type by reflection and allocate
 * zeroed blocks through its calloc. They build Mats by writing through the data pointer and row
 * step at offsets 16 and 48 of the header. PsnrMetric, MseSimilarity and SsimMetric are checked
 * against hand-computed values on small Mats, and Halftone runs allocation, frequency analysis,
 * lookup-table setup and error diffusion in the order these functions need.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace AppFrame.Tests
{
    public unsafe class HalftoneTests
    {
        private static object Call(string name, params object[] args)
        {
            // The overload is picked by name and parameter types, with each pointer parameter
            // counted as IntPtr so that boxed IntPtr arguments match it; Single throws unless
            // exactly one method fits.
            MethodInfo method = typeof(PsnrMetric).Assembly.GetType("Module1").GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Select(p => p.ParameterType.IsPointer ? typeof(IntPtr) : p.ParameterType)
                    .SequenceEqual(args.Select(a => a.GetType())));
            return method.Invoke(null, args);
        }

        private static void* Alloc(uint bytes)
        {
            // calloc(1, bytes) gives a zeroed block, and the boxed pointer that Invoke returns is
            // unwrapped.
            return Pointer.Unbox(Call("calloc", 1u, bytes));
        }

        /// <summary>A rows x cols Mat (type 0 CV_8U or 6 CV_64F) in the arena, filled row by row.</summary>
        private static cv.Mat* NewMat(int rows, int cols, int type, params double[] values)
        {
            // The header is zeroed memory before CreateMat sets it up as a 2-D rows x cols Mat.
            cv.Mat* m = (cv.Mat*)Alloc((uint)sizeof(cv.Mat));
            int* sizes = stackalloc int[] { rows, cols };
            Call("CreateMat", (IntPtr)m, 2, (IntPtr)sizes, type);
            for (int i = 0; i < values.Length; i++)
            {
                // Value i goes to row i / cols and column i % cols; the fourth value of a 2 x 2
                // Mat, for example, lands at row 1, column 1.
                byte* row = (byte*)*(int*)((byte*)m + 16) + i / cols * *(int*)((byte*)m + 48);
                if (type == 0)
                    row[i % cols] = (byte)values[i];
                else
                    ((double*)row)[i % cols] = values[i];
            }
            return m;
        }

        private static double[] Row(cv.Mat* m)
        {
            double* data = (double*)*(int*)((byte*)m + 16);
            // The column count sits at offset 12, and each value is rounded to 9 places so that
            // exact array equality is not spoilt by floating-point error.
            return Enumerable.Range(0, *(int*)((byte*)m + 12)).Select(j => Math.Round(data[j], 9)).ToArray();
        }

        [Fact]
        public void Psnr_IsCvPsnr_HighestForIdenticalMats()
        {
            cv.Mat* a = NewMat(2, 2, 0, 0, 0, 0, 0);
            cv.Mat* b = NewMat(2, 2, 0, 0, 0, 0, 10);
            // a and b differ by 10 in one of four pixels, so the MSE is 100 / 4 = 25, its root is
            // 5 and the PSNR is 20 log10(255 / 5) = 20 log10(51). For identical Mats the zero
            // error is replaced by double machine epsilon, about 2.22e-16, which gives a large
            // finite value.
            Assert.Equal(20 * Math.Log10(255 / 2.220446049250313E-16), new PsnrMetric().Compute(a, a), 6);
            Assert.Equal(20 * Math.Log10(51), new PsnrMetric().Compute(a, b), 9);
        }

        [Fact]
        public void Mse_IsTheMeanSquaredDifference()
        {
            cv.Mat* a = NewMat(2, 2, 0, 0, 0, 0, 0);
            cv.Mat* b = NewMat(2, 2, 0, 0, 0, 0, 10);
            Assert.Equal(0.0, new MseSimilarity().Compute(a, a));
            // One difference of 10 over four pixels averages to exactly 25.
            Assert.Equal(25.0, new MseSimilarity().Compute(a, b), 12);
        }

        [Fact]
        public void Ssim_IsOneForIdenticalMats_TheLuminanceTermForFlatOnes_AndNegativeForInverses()
        {
            cv.Mat* checker = NewMat(2, 2, 0, 0, 255, 255, 0);
            cv.Mat* inverse = NewMat(2, 2, 0, 255, 0, 0, 255);
            // c1 is (0.01 * 255)^2 = 6.5025. For two flat Mats both variances and the covariance
            // are zero, so only the luminance term remains: (40000 + c1) / (50000 + c1), about
            // 0.80. The checker and its inverse are perfectly anti-correlated, which makes the
            // index negative.
            double c1 = 0.01 * 255 * (0.01 * 255);
            Assert.Equal(1.0, new SsimMetric().Compute(checker, checker), 12);
            Assert.Equal((2 * 100 * 200 + c1) / (100 * 100 + 200 * 200 + c1),
                new SsimMetric().Compute(NewMat(2, 2, 0, 100, 100, 100, 100), NewMat(2, 2, 0, 200, 200, 200, 200)), 12);
            Assert.True(new SsimMetric().Compute(checker, inverse) < 0);
        }

        [Fact]
        public void Normalize_PutsTheMostSimilarAtMax_LowestErrorForMse()
        {
            // Min-max scaling of 1, 2, 5 to [0, 1] gives (x - 1) / 4, that is 0, 0.25, 1. For MSE,
            // where lower means more similar, the same values come out reversed as 1, 0.75, 0.
            cv.Mat* scores = NewMat(1, 3, 6, 1, 2, 5);
            new PsnrMetric().Normalize(scores, 0, 1);
            Assert.Equal(new[] { 0, 0.25, 1 }, Row(scores));
            cv.Mat* errors = NewMat(1, 3, 6, 1, 2, 5);
            new MseSimilarity().Normalize(errors, 0, 1);
            Assert.Equal(new[] { 1, 0.75, 0 }, Row(errors));
        }

        /// <summary>A width x height grey image of the given levels, analysed and halftoned.</summary>
        private static void Halftone(int width, int height, Func<int, int, byte> level, out Image* result, out float* frequency)
        {
            // Every pixel gets the same level in all three channels, so the image is grey. The
            // frequency content is allocated and readyFrequencyAnalysis run before
            // localFrequencyAnalysis, and readyLookupTables runs before the error diffusion writes
            // into result.
            Image* src = (Image*)Alloc((uint)sizeof(Image));
            Call("allocateImage", width, height, (IntPtr)src);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    Call("setPixelProfile", (IntPtr)src, x, y, level(x, y), level(x, y), level(x, y));
            FrequencyContent* content = (FrequencyContent*)Alloc((uint)sizeof(FrequencyContent));
            Call("allocateFrequencyContent", width, height, (IntPtr)content);
            Call("readyFrequencyAnalysis");
            Call("localFrequencyAnalysis", (IntPtr)src, width, height, (IntPtr)content);
            Call("readyLookupTables");
            result = (Image*)Alloc((uint)sizeof(Image));
            Call("allocateImage", width, height, (IntPtr)result);
            Call("structureAwareErrorDiffusion", (IntPtr)src, (IntPtr)content, (IntPtr)result);
            Call("freeImage", (IntPtr)src);
            // The frequency map is read through the pointer at offset 8 of the content block, one
            // float per pixel, indexed row by row.
            frequency = (float*)*(int*)((byte*)content + 8);
        }

        [Fact]
        public void Halftone_OfAGreyRamp_IsBinary_AndItsLocalMeanFollowsTheRamp()
        {
            // The ramp runs from 0 at x = 0 to 255 at x = 63. Each block is 8 columns by 32 rows,
            // 256 pixels, and its mean output must lie within 6 grey levels of its mean input,
            // while every output pixel must be exactly 0 or 255.
            Halftone(64, 32, (x, y) => (byte)(x * 255 / 63), out Image* result, out float* frequency);
            for (int block = 0; block < 8; block++)
            {
                double sum = 0, ramp = 0;
                for (int y = 0; y < 32; y++)
                    for (int x = block * 8; x < block * 8 + 8; x++)
                    {
                        byte red = (byte)Call("getRed", (IntPtr)result, x, y);
                        Assert.True(red == 0 || red == 255);
                        sum += red;
                        ramp += x * 255 / 63;
                    }
                Assert.InRange(sum / 256 - ramp / 256, -6.0, 6.0);
            }
        }

        [Fact]
        public void FrequencyAnalysis_IsLowOnARamp_AndHighOnAOnePixelChecker()
        {
            // At the centre pixel, index 16 * 32 + 16, the value must be below 0.1 on the smooth
            // ramp, which rises 8 levels a column, and above 0.9 on the one-pixel checker of 0 and
            // 255.
            Halftone(32, 32, (x, y) => (byte)(x * 8), out Image* ramp, out float* smooth);
            Halftone(32, 32, (x, y) => (byte)((x + y) % 2 * 255), out Image* checker, out float* fine);
            Assert.True(smooth[16 * 32 + 16] < 0.1f);
            Assert.True(fine[16 * 32 + 16] > 0.9f);
        }
    }
}
