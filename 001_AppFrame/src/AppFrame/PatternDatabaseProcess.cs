using TelriTix;
using DalviRia;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppFrame
{
	/// <summary>
	/// Algorithm listed under the abbreviation PDBProc. It only forwards disposal.
	/// </summary>
	public class PatternDatabaseProcess : HKCAlgorithm
	{
		/// <summary>
		/// Building the pattern database (PDB.PSize, the similarity functions) needs the result
		/// layout of the "Generate result!" run, which is not written yet.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Execute(HKCAppItem item)
		{
			throw new System.NotImplementedException("PatternDatabaseProcess.Execute");
		}

		/// <summary>
		/// This short key identifies the algorithm, so it should stay unique among algorithms.
		/// </summary>
		public override string Abbrev
		{
			get
			{
				return "PDBProc";
			}
		}

		public override string ToString()
		{
			return "Pattern Database Process";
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
