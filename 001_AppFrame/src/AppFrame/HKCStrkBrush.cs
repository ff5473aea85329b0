using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Brush stroke. It adds nothing to HKCStroke but forwards disposal.
	/// </summary>
	public class HKCStrkBrush : HKCStroke
	{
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
