using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class SsimMetric : PatternSimilarityFunction
	{
		/// <summary>
		/// Mean SSIM of the two matrices with the default parameters (Module1.InitSsimParams).
		/// </summary>
		public unsafe override double Compute(cv.Mat* _m1, cv.Mat* _m2)
		{
			HKCV.NFSSIM.NFParam param;
			Module1.InitSsimParams(&param);
			return Module1.ComputeSsim(_m1, _m2, &param, null, null);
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
			return "SSIM";
		}

		/// <summary>
		/// Only forwards the disposing flag to the base class.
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
