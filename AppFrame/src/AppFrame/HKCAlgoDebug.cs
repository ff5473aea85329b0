using TelriTix;
using DalviRia;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Algorithm entry with its abbreviation equal to its class name.
	/// </summary>
	public class HKCAlgoDebug : HKCAlgorithm
	{
		/// <summary>
		/// Performs no work, as QrCodeDebugger. It reports success only when an item is supplied.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Execute(HKCAppItem item)
		{
			return item != null;
		}

		/// <summary>
		/// This short key identifies the algorithm, so it should stay unique among algorithms.
		/// </summary>
		public override string Abbrev
		{
			get
			{
				return "HKCAlgoDebug";
			}
		}

		public override string ToString()
		{
			return "Algorithm Debugger";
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
