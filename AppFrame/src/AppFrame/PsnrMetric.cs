using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class PsnrMetric : PatternSimilarityFunction
	{
		/// <summary>
		/// Returns whatever Module1.Psnr yields for the two matrices. Both pointers go straight
		/// through unchecked.
		/// </summary>
		public unsafe override double Compute(cv.Mat* _m1, cv.Mat* _m2)
		{
			return Module1.Psnr(_m1, _m2);
		}

		/// <summary>
		/// Higher is more similar: the most similar entry of _m becomes _max, the least _min.
		/// </summary>
		public unsafe override void Normalize(cv.Mat* _m, double _min, double _max)
		{
			Module1.NormalizeScores(_m, _min, _max, false);
		}

		/// <summary>
		/// This name is what the metric shows as in lists.
		/// </summary>
		public override string ToString()
		{
			return "PSNR";
		}

		/// <summary>
		/// Adds nothing to the base cleanup. It only forwards the disposing flag.
		/// </summary>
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
