using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Brush stroke: a line in the given colour and thickness.
	/// </summary>
	public class HKCStrkBrush : HKCStroke
	{
		/// <summary>A line in the colour and thickness between the two pixels.</summary>
		public unsafe override void Paint(cv.Mat* _m, cv.DoublePoint* _pos1, cv.DoublePoint* _pos2, cv.Scalar* _col, int _thk)
		{
			Module1.DrawLine(_m, _pos1, _pos2, _col, _thk);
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
