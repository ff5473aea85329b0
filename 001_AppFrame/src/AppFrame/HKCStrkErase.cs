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
