using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Algorithm entry under QRCGen. No Execute override is declared here.
	/// </summary>
	public class QrCodeGenerator : HKCAlgorithm
	{
		/// <summary>
		/// This short key identifies the algorithm, so it should stay unique.
		/// </summary>
		public override string Abbrev
		{
			get
			{
				return "QRCGen";
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Execute(HKCAppItem item)
		{
			throw new System.NotImplementedException("QrCodeGenerator::Execute()");
		}

		public override string ToString()
		{
			return "Default QR code generator";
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
