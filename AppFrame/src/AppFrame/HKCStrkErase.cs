using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Eraser stroke: a line of the thickness cleared to 0.
	/// </summary>
	public class HKCStrkErase : HKCStroke
	{
		/// <summary>Clears (all channels 0) a line of the thickness between the two pixels; the colour is unused.</summary>
		public unsafe override void Paint(cv.Mat* _m, cv.DoublePoint* _pos1, cv.DoublePoint* _pos2, cv.Scalar* _col, int _thk)
		{
			double* clear = stackalloc double[4];
			Module1.DrawLine(_m, _pos1, _pos2, (cv.Scalar*)clear, _thk);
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
