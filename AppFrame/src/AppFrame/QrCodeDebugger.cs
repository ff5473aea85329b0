/*
 * Placeholder algorithm listed as HKCQRCDebug and shown as "QR code Debugger"; Execute does no
 * work.
 */
using TelriTix;
using DalviRia;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public class QrCodeDebugger : HKCAlgorithm
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Execute(HKCAppItem item)
		{
			// True for any non-null item and false for null.
			return item != null;
		}

		public override string Abbrev
		{
			get
			{
				return "HKCQRCDebug";
			}
		}

		public override string ToString()
		{
			return "QR code Debugger";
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
