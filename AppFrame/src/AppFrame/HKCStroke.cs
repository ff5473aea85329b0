/*
 * Abstract stroke that paints on a native cv Mat between two points, using a colour and a
 * thickness; subclasses supply Paint.
 */
using System;

using cv;

using Point = System.Drawing.Point;

using WF = System.Windows.Forms;
using HKDS = HKDefSer;
using HKL = DalviRia;

namespace AppFrame
{
    public abstract class HKCStroke : IDisposable
    {
        public abstract unsafe void Paint(Mat* _m, DoublePoint* _pos1, DoublePoint* _pos2, Scalar* _col, int _thk);

        protected HKCStroke() { }

        protected virtual void Dispose(bool _owning) { }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
