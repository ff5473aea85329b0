/*
 * Abstract comparison of two native cv matrices: Compute returns a double score, and Normalize
 * takes a matrix with minimum and maximum bounds. Subclasses implement both.
 */
using System;

using cv;

namespace AppFrame
{
    public abstract class PatternSimilarityFunction: IDisposable
    {
        public abstract unsafe double Compute(Mat* _m1, Mat* _m2);

        public abstract unsafe void Normalize(Mat* _m, double _min, double _max);

        public override string ToString() { return "Pattern Similarity Function"; }

        protected PatternSimilarityFunction() { }

        protected virtual void Dispose(bool _owning) { }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
