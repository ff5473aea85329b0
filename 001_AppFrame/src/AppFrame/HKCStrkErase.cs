using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Eraser stroke. It only forwards disposal to HKCStroke.
	/// </summary>
	public class HKCStrkErase : HKCStroke
	{
		/// <summary>
		/// Clears the segment from _pos1 to _pos2 (rounded to pixels) back to zero, _thk pixels
		/// wide; the colour is not used.
		/// </summary>
		public unsafe override void Paint(cv.Mat* _m, cv.DoublePoint* _pos1, cv.DoublePoint* _pos2, cv.cm* _col, int _thk)
		{
			cv.IntOffset from, to;
			Module1.ToIntPoint(_pos1, &from);
			Module1.ToIntPoint(_pos2, &to);
			double* zero = stackalloc double[4];
			Module1.glr(_m, &from, &to, (cv.cm*)zero, _thk, 8, 0);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
