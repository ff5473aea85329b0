/*
 * Abstract base for an algorithm that runs on an HKCAppItem. Subclasses implement Execute, which
 * reports its result as a one-byte bool, and may override Abbrev and the Dispose(bool) hook, which
 * the public Dispose calls with true.
 */
using System;
using System.Runtime.InteropServices;

namespace AppFrame
{
	public abstract class HKCAlgorithm : IDisposable
	{
		public virtual string Abbrev
		{
			get
			{
				return "Algo";
			}
		}

		public override string ToString()
		{
			return "Application Algorithm";
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected HKCAlgorithm()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Execute(HKCAppItem item);
	}
}
