using TelriTix;
using DalviRia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	public partial class HKCGrabCutr : HKCPainter
	{
		protected unsafe HKCV.HKCGrabCut* mp_GrabCut;

		/// <summary>
		/// mp_GrabCut starts null. If setup throws, the base is disposed.
		/// </summary>
		public unsafe HKCGrabCutr(string label, HKCToolProp prop) : base(label, prop)
		{
			bool constructed = false;
			try
			{
				this.mp_GrabCut = null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Uses an HKCGCProp as the tool properties.
		/// </summary>
		public unsafe HKCGrabCutr(string label) : base(label, new HKCGCProp())
		{
			bool constructed = false;
			try
			{
				this.mp_GrabCut = null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Null until something assigns the cut object. Callers must check before use.
		/// </summary>
		public unsafe HKCV.HKCGrabCut* GrabCut
		{
			get
			{
				return mp_GrabCut;
			}
		}

		/// <summary>
		/// grn runs before the painter's cleanup. The base is disposed in finally, even if grn
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.grn();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
