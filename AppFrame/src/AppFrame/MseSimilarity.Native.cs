using cv;

namespace AppFrame
{
    public partial class MseSimilarity
    {
        /// <summary>
        /// Lower is more similar: the smallest error in _m becomes _max, the largest _min.
        /// </summary>
        public override unsafe void Normalize(Mat* _m, double _min, double _max)
        {
            Module1.NormalizeScores(_m, _min, _max, true);
        }

        internal static class cvu
        {
            /// <summary>
            /// Mean squared error of two Mats of one size and type, over every element of every
            /// channel. For example 2x2 bytes {0, 0, 0, 0} and {0, 0, 0, 10} give 100 / 4 = 25.
            /// </summary>
            internal static unsafe double PSMSE(Mat* _m1, Mat* _m2)
            {
                int rows = *(int*)((byte*)_m1 + 8);
                int count = Module1.MatRowElements(_m1);
                Module1.CheckSameMats(_m1, _m2);
                double sum = 0.0;
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < count; j++)
                    {
                        double d = Module1.MatElement(_m1, i, j) - Module1.MatElement(_m2, i, j);
                        sum += d * d;
                    }
                }
                return rows * count == 0 ? 0.0 : sum / (rows * count);
            }
        }
    }
}
