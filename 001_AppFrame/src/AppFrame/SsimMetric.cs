using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class SsimMetric : HKCPSFunc
	{
		/// <summary>
		/// This name is what the metric shows as in lists. No Compute override is declared here.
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
