/*
 * Similarity measure whose Compute delegates to cvu.PSMSE and which names itself "MSE".
 */
using cv;

namespace AppFrame
{
    public partial class MseSimilarity : PatternSimilarityFunction
    {
        public override unsafe double Compute(Mat* _m1, Mat* _m2)
        {
            return cvu.PSMSE(_m1, _m2);
        }

        public override string ToString() { return "MSE"; }
    }
}
